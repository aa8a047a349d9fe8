// Stand-in radio: no radio is attached to these machines, so this plays one on the other end of
// the link (IRadioLink), answering the protocol as CodeplugProtocol speaks it. It holds an
// identity, a serial number, a password, a greeting reply byte, the section records it is sent and
// a firmware image, and computes every answer from them. Its packets are ciphered with its own
// password (MD5 key, as the program ciphers), so a wrong password gets a refusal.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

internal sealed class StandInRadio : IRadioLink
{
    private readonly byte[] identityKey;
    private readonly byte[] serial;
    private readonly byte greetingReply;
    private readonly List<byte[]> records = new List<byte[]>();
    private readonly List<byte> output = new List<byte>();
    private readonly AesCipher cipher = new AesCipher() { IV = Convert.FromBase64String(ResourceStringLoader.LookupString(-833902373)) };
    private bool open;
    private bool newWrite;
    private int readIndex = -1;
    private List<byte> upload;
    private int uploadLength;
    private byte[] firmware;

    public StandInRadio(DeviceIdentity identity, string serialNumber, string radioPassword, byte greeting)
    {
        identityKey = Serializer.Serialize(identity);
        serial = Serializer.Serialize(serialNumber);
        greetingReply = greeting;
        SetPassword(radioPassword);
    }

    public int RecordCount { get { return records.Count; } }

    public byte[] FirmwareImage { get { return firmware; } }

    public bool Aborted { get; private set; }

    private void SetPassword(string value)
    {
        cipher.Key = new MD5CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(value));
    }

    // As on the serial port: Close opens the link, IsReady closes it, Open tells whether it is open.
    public bool Close()
    {
        open = true;
        return true;
    }

    public bool IsReady()
    {
        open = false;
        return true;
    }

    public bool Open()
    {
        return open;
    }

    public void Reset()
    {
        output.Clear();
    }

    public bool Receive(out byte[] data, int size, bool fixed_size)
    {
        int count = size <= 0 ? output.Count : size;
        if (count == 0 || output.Count < count)
        {
            data = null;
            return false;
        }
        data = output.GetRange(0, count).ToArray();
        output.RemoveRange(0, count);
        return true;
    }

    public bool Send(string s)
    {
        return !string.IsNullOrEmpty(s) && Send(Encoding.ASCII.GetBytes(s));
    }

    public bool Send(byte[] packet)
    {
        if (!open || packet == null || packet.Length == 0)
        {
            return false;
        }
        if (packet.Length == 1)
        {
            OnCommand(packet[0]);
            return true;
        }
        byte[] greeting = Encoding.ASCII.GetBytes(ResourceStringLoader.LookupString(-833901824));
        if (packet.Length == greeting.Length + 11 && StartsWith(packet, greeting))
        {
            output.Add(greetingReply);
            return true;
        }
        byte[] plain = cipher.Decrypt(packet);
        if (plain == null)
        {
            output.Add(FieldTags.Nak());
        }
        else if (upload != null)
        {
            OnChunk(plain);
        }
        else if (IsSessionText(Encoding.ASCII.GetString(plain)))
        {
            output.Add(FieldTags.Ack());
        }
        else if (plain.Length > 5 && plain[0] == FieldTags.RecordStart() && plain[plain.Length - 1] == FieldTags.RecordEnd())
        {
            OnFrame(plain);
        }
        else if (plain.Length == 4)
        {
            uploadLength = BitConverter.ToInt32(plain, 0);
            upload = new List<byte>(uploadLength);
            output.Add(FieldTags.Ack());
        }
        else
        {
            output.Add(FieldTags.Nak());
        }
        return true;
    }

    private static bool StartsWith(byte[] packet, byte[] head)
    {
        for (int n = 0; n < head.Length; n++)
        {
            if (packet[n] != head[n])
            {
                return false;
            }
        }
        return true;
    }

    private bool IsSessionText(string text)
    {
        // The write session (CheckWriteSession) starts a new set of records.
        if (text == ResourceStringLoader.LookupString(-833901776))
        {
            newWrite = true;
            return true;
        }
        return text == ResourceStringLoader.LookupString(-833901768) || text == ResourceStringLoader.LookupString(-833901816);
    }

    private void OnCommand(byte command)
    {
        if (command == FieldTags.Ack() && readIndex >= 0)
        {
            SendNextRecord();
        }
        else if (command == FieldTags.Nak())
        {
            Aborted = true;
            readIndex = -1;
        }
        else if (command == FieldTags.EndOfData())
        {
            readIndex = -1;
        }
        else if (command == FieldTags.Ready())
        {
            output.Add(FieldTags.Ack());
        }
    }

    private void OnFrame(byte[] frame)
    {
        int length = ByteConverter.Convert(frame, 2);
        byte check = frame[frame.Length - 2];
        // The check byte is the sum of the data as the frame is built, before the check is set.
        frame[frame.Length - 2] = 0;
        if (frame.Length != length + 6 || check != CodeplugProtocol.ComputeChecksum(frame))
        {
            output.Add(FieldTags.Resend());
            return;
        }
        byte[] body = new byte[length];
        Array.Copy(frame, 4, body, 0, length);
        if (frame[1] == FieldTags.ReadTag())
        {
            OnRequest(body);
        }
        else if (frame[1] == FieldTags.WriteTag() && body.Length >= 4)
        {
            OnWrite(body);
        }
        else
        {
            output.Add(FieldTags.Nak());
        }
    }

    /// <summary>An empty request starts a read; 1 asks for the identity, 2 for the serial number.</summary>
    private void OnRequest(byte[] body)
    {
        if (body.Length == 0)
        {
            readIndex = 0;
            Aborted = false;
            SendNextRecord();
        }
        else if (body[0] == 1)
        {
            SendPacket(BlockEncoder.Pack(FieldTags.DataTag(), BlockEncoder.Pack(ConfigSection.DeviceInfo, 0, identityKey, 1)));
        }
        else if (body[0] == 2)
        {
            SendPacket(BlockEncoder.Pack(FieldTags.DataTag(), BlockEncoder.Pack(ConfigSection.IdentityInfo, 0, serial, 1)));
        }
        else
        {
            output.Add(FieldTags.Nak());
        }
    }

    private void OnWrite(byte[] body)
    {
        if (body[0] == (byte)ConfigSection.Password)
        {
            SetPassword(Encoding.ASCII.GetString(body, 4, body.Length - 4).TrimEnd('\0'));
        }
        else
        {
            if (newWrite)
            {
                records.Clear();
                newWrite = false;
            }
            records.Add(body);
        }
        output.Add(FieldTags.Ack());
    }

    private void SendNextRecord()
    {
        if (readIndex < records.Count)
        {
            SendPacket(BlockEncoder.Pack(FieldTags.DataTag(), records[readIndex++]));
        }
        else
        {
            readIndex = -1;
            output.Add(FieldTags.EndOfData());
        }
    }

    private void SendPacket(byte[] frame)
    {
        output.AddRange(cipher.Encrypt(frame));
    }

    /// <summary>A firmware chunk: its length (16 bits) and its bytes.</summary>
    private void OnChunk(byte[] chunk)
    {
        int length = ByteConverter.Convert(chunk, 0);
        if (chunk.Length != length + 2)
        {
            output.Add(FieldTags.Nak());
            return;
        }
        for (int n = 2; n < chunk.Length; n++)
        {
            upload.Add(chunk[n]);
        }
        if (upload.Count >= uploadLength)
        {
            firmware = upload.ToArray();
            upload = null;
        }
        output.Add(FieldTags.Ack());
    }
}
