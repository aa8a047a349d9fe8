/*
 * Exchanges configuration and file data with a radio device over a serial link. Payloads are
 * AES-encrypted with one static cipher whose key is the MD5 digest of a password, so
 * SetEncryptionKey must run before any encrypted traffic, and the key set last applies to every
 * call. Reading sends a read request, then loops: receive a packet, decode it into the project
 * with ApplyDataBlock, and reply with a continue byte until an end-of-data byte arrives and the
 * project is committed. Writing serializes each section, wraps it with BlockEncoder.Pack and sends
 * it through SendFrame, which adds the write tag, encrypts, and retries once on a resend reply.
 * File uploads send an encrypted total length, then length-prefixed chunks, and each chunk must be
 * acknowledged with a single byte.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// 设备通讯协议。
/// </summary>
internal static class CodeplugProtocol
{
    /// <summary>
    /// 短命令。
    /// </summary>
    private static readonly byte[] ContinueCommand = new byte[] { FieldTags.Ack() };

    /// <summary>
    /// 短命令。
    /// </summary>
    private static readonly byte[] AbortCommand = new byte[] { FieldTags.Nak() };

    /// <summary>
    /// 短命令。
    /// </summary>
    private static readonly byte[] EndCommand = new byte[] { FieldTags.EndOfData() };

    /// <summary>
    /// 短命令。
    /// </summary>
    private static readonly byte[] ReadyCommand = new byte[] { FieldTags.Ready() };
    #region 加密解密 Encryption And Decryption
    /// <summary>
    /// 恒等的IV。
    /// </summary>
    private static AesCipher PasswordAESsvr = new AesCipher() { IV = Convert.FromBase64String(ResourceStringLoader.LookupString(-833902373)) };

    /// <summary>
    /// MD5。
    /// </summary>
    private static MD5CryptoServiceProvider Md5 = new MD5CryptoServiceProvider();

    /// <summary>
    /// 按设置创建[端口]。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>true：[端口]已创建。false：未创建。</returns>
    internal static bool OpenSerialPort(out IRadioLink port)
    {
        // Result flag; it is set to true only when every serial setting was applied without an
        // exception.
        bool hs;
        // A null, empty or whitespace-only port name means no port is created, and the out
        // parameter is left null.
        if (string.IsNullOrWhiteSpace(Settings.Default.PortName))
        {
            port = null;
            hs = false;
        }
        else
        {
            try
            {
                // The out parameter is assigned before the settings are applied, so the catch
                // below must reset it to null if any setter throws, for example on an unsupported
                // baud rate or parity value.
                ReliableSerialPort serialPort = new ReliableSerialPort();
                port = serialPort;
                serialPort.PortName = Settings.Default.PortName;
                serialPort.BaudRate = Settings.Default.BaudRate;
                serialPort.Parity = Settings.Default.Parity;
                serialPort.DataBits = Settings.Default.DataBits;
                serialPort.StopBits = Settings.Default.StopBits;

                // Reads and writes share the single configured timeout value.
                serialPort.ReadTimeout = Settings.Default.Timeout;
                serialPort.WriteTimeout = Settings.Default.Timeout;

                port.Close();

                // Reaching this point means every property was accepted.
                hs = true;
            }
            catch
            {
                port = null;
                hs = false;
            }
        }
        // Callers must test this flag before using the port; on false the port is always null.
        return hs;
    }

    /// <summary>
    /// 判断[端口]。
    /// </summary>
    /// <returns>true：[端口]已配置。false：[端口]未配置。</returns>
    internal static bool IsPortNameSet()
    {
        // Most receive and send helpers below check this first, so clearing the port name in
        // settings makes them return false without touching the port object.
        return !string.IsNullOrWhiteSpace(Settings.Default.PortName);
    }

    /// <summary>
    /// 发送口令并判断应答是否是成功反馈。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>是否是成功反馈。</returns>
    internal static bool CheckReadSession(IRadioLink port)
    {
        // Sends one fixed session password encrypted and succeeds only if the device answers with
        // the single Ack byte.
        return SendNote(ResourceStringLoader.LookupString(-833901768), port);
    }

    /// <summary>
    /// 发送口令并判断应答是否是成功反馈。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>是否是成功反馈。</returns>
    internal static bool CheckWriteSession(IRadioLink port)
    {
        // Same exchange as CheckReadSession, but with a different stored password string.
        return SendNote(ResourceStringLoader.LookupString(-833901776), port);
    }

    /// <summary>
    /// 发送口令并判断应答是否是成功反馈。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>是否是成功反馈。</returns>
    internal static bool CheckSessionC(IRadioLink port)
    {
        // Same exchange again, with a third stored password string.
        return SendNote(ResourceStringLoader.LookupString(-833901816), port);
    }

    /// <summary>
    /// 发送ASCII问候命令（不加密）。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>是否发送成功。</returns>
    internal static bool SendAsciiHello(IRadioLink port)
    {
        // The greeting is sent as plain ASCII bytes and is not encrypted.
        byte[] greeting = Encoding.ASCII.GetBytes(ResourceStringLoader.LookupString(-833901824));
        // The command is the greeting followed by 11 zero bytes. For example, a 5-character
        // greeting gives a 16-byte command whose last 11 bytes are 0.
        byte[] cmd = new byte[greeting.Length + 11];
        greeting.CopyTo(cmd, 0);
        // The two-argument SendBytes overload does not encrypt, and it does not wait for any
        // reply.
        return SendBytes(port, cmd);
    }

    /// <summary>
    /// Shared by the three session checks. It logs the note, sends it encrypted through SendText,
    /// and reads a one-byte reply.
    /// </summary>
    private static bool SendNote(string note, IRadioLink port)
    {
        try
        {
            // The log line is a stored prefix followed by the note itself.
            string str = ResourceStringLoader.LookupString(-833901796) + note;
            ConsoleLog.Write(str, ConsoleColor.White);
            if (SendText(port, note, true))
            {
                // Any reply other than Ack, a read failure, or an exception anywhere in the try
                // block falls through to the failure log below.
                if (ReadAck(port))
                {
                    // The false argument is passed on to ConsoleLog.WriteSuccess. WriteAllSections
                    // passes its skip flag in the same position.
                    ConsoleLog.WriteSuccess(false);
                    return true;
                }
            }
        }
        catch
        {
        }
        // Reached on every path that did not return true, including swallowed exceptions.
        ConsoleLog.WriteFailed();
        return false;
    }

    /// <summary>
    /// 发送短命令。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>是否发送成功。</returns>
    internal static bool SendEndCommand(IRadioLink port)
    {
        // Unlike SendAbortCommand and SendContinueCommand, this does not check IsPortNameSet
        // first. It sends one byte and does not wait for a reply.
        try
        {
            if (port.Send(EndCommand))
            {
                return true;
            }
        }
        catch
        {
        }
        // Both a false return from Send and an exception end here.
        return false;
    }

    /// <summary>
    /// 发送短命令并判断应答是否是成功反馈。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>是否是成功反馈。</returns>
    internal static bool SendReadyCommand(IRadioLink port)
    {
        // The Ready byte is sent, and then exactly one reply byte is read. Only an Ack counts as
        // success.
        try
        {
            if (port.Send(ReadyCommand) && ReadAck(port))
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// 判断是否是成功反馈。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>是否是成功反馈。</returns>
    private static bool ReadAck(IRadioLink port)
    {
        // Reads exactly one byte and compares it with Ack. A different byte, a failed read, an
        // unset port name, or an exception all return false. In every one of these cases the byte,
        // if any, has already been consumed.
        byte[] back;
        try
        {
            // The && ensures that Receive is never called when the port name is blank.
            if (IsPortNameSet() && port.Receive(out back, 1, false))
            {
                return back[0] == FieldTags.Ack();
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// 读取写入结果反馈。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>重发反馈、成功反馈、0（其它反馈）或读取失败时的失败反馈。</returns>
    private static int ReadWriteResult(IRadioLink port)
    {
        // Maps a one-byte reply to one of three codes for SendFrame: Resend, Ack, or 0 for any
        // other byte.
        byte[] back;
        try
        {
            // When the port name is unset, when Receive fails, or when an exception is thrown, the
            // method returns Nak. A real Nak byte, by contrast, maps to 0, so a caller sees Nak
            // only for a failed read.
            if (IsPortNameSet())
            {
                // This is the only one-byte read in this class that passes true as the third
                // argument of Receive.
                if (port.Receive(out back, 1, true))
                {
                    if (back[0] == FieldTags.Resend())
                    {
                        // Logs a notice so that the log shows when a retry is about to happen.
                        string fmt = ResourceStringLoader.LookupString(-833901717);
                        ConsoleLog.Write(fmt, ConsoleColor.White);
                        return FieldTags.Resend();
                    }
                    else
                    {
                        // Ack passes through unchanged, and every other byte, including Nak,
                        // becomes 0.
                        return back[0] == FieldTags.Ack() ? FieldTags.Ack() : 0;
                    }
                }
            }
        }
        catch
        { }

        // Reached on an unset port, a failed receive, or a caught exception.
        return FieldTags.Nak();
    }

    /// <summary>
    /// 等待并判断应答是否是成功反馈。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <param name="seconds">超时时间，单位：秒（s）。</param>
    /// <param name="bw">后台任务。</param>
    /// <returns>是否是成功反馈。</returns>
    private static bool WaitForAck(IRadioLink port, int seconds, BackgroundWorker bw)
    {
        // Polls for a one-byte reply at half-second intervals. The first byte that arrives decides
        // the result, and only a failed read leads to another poll.
        try
        {
            // The count is doubled because each poll is followed by a 500 ms sleep. For example,
            // seconds = 3 gives 6 polls: the loop test seconds-- > 1 passes for 6, 5, 4, 3 and 2,
            // so the body runs with 6, 5, 4, 3, 2 and 1. A value of 0 or less still gives one
            // poll.
            seconds *= 2;
            do
            {
                // The remaining poll count, not a percentage, is passed as the progress value,
                // together with a stored status text.
                bw.ReportProgress(seconds, ResourceStringLoader.LookupString(-833901722));
                if (IsPortNameSet())
                {
                    byte[] back;
                    if (port.Receive(out back, 1, false))
                    {
                        // A received byte ends the wait at once. Only Ack returns true, and any
                        // other byte returns false without further polling.
                        if (back[0] == FieldTags.Ack())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // A port name cleared during the wait stops polling immediately.
                    return false;
                }
                // The sleep happens only after a read that returned nothing.
                Thread.Sleep(500);
            } while (seconds-- > 1);
        }
        catch
        {
        }
        // This is also the result when every poll timed out, or when an exception was thrown, for
        // example by ReportProgress.
        return false;
    }

    /// <summary>
    /// 判断应答是否是失败反馈。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>是否是失败反馈。</returns>
    private static bool ReadNak(IRadioLink port)
    {
        // Mirrors ReadAck, but tests the single reply byte against Nak instead.
        byte[] back;
        try
        {
            if (IsPortNameSet() && port.Receive(out back, 1, false))
            {
                return back[0] == FieldTags.Nak();
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// 发送中止命令。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>是否发送成功。</returns>
    public static bool SendAbortCommand(IRadioLink port)
    {
        // Sends the single Nak byte as an abort signal and reads no reply. It sends nothing when
        // the port name is blank.
        try
        {
            if (IsPortNameSet() && port.Send(AbortCommand))
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// 发送继续命令。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>是否发送成功。</returns>
    private static bool SendContinueCommand(IRadioLink port)
    {
        // Sends the single Ack byte to ask the device for its next packet. ReadDeviceSettings and
        // ReadDeviceSettingsOnce send it after each block has been decoded.
        try
        {
            if (IsPortNameSet() && port.Send(ContinueCommand))
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// 计算CS。
    /// </summary>
    /// <param name="rec">指定要计算的数据，从第一个0x57之后第4个字节起累加到倒数第二个字节。</param>
    /// <returns> 数值和。</returns>
    internal static byte ComputeChecksum(byte[] rec)
    {
        // Adds up bytes starting four places after the first 0x57 and stopping before the last
        // byte, then keeps the low 8 bits of the sum.
        int cr = 0;
        // The last byte is excluded from both the search and the sum.
        int a = rec.Length - 1;
        int s = 0;
        for (; s < a; s++)
        {
            // Only the first 0x57 counts. If none is found before the last byte, s ends at Length
            // - 1, so after the +4 the sum loop is empty and the result is 0.
            if (rec[s] == 0x57)
            {
                break;
            }
        }
        // Example: for rec = {0x10, 0x57, a, b, c, d, e, f, z}, the 0x57 is at index 1, so s
        // becomes 5, and the bytes at 5, 6 and 7 (d, e, f) are added. Byte z at index 8 is
        // skipped.
        s += 4;
        for (; s < a; s++)
        {
            cr += rec[s];
        }
        // The modulo keeps the sum within 0 to 255, so Convert.ToByte cannot overflow. For
        // example, a sum of 300 gives 44. An empty array gives 0.
        return Convert.ToByte(cr % 256);
    }

    /// <summary>
    /// 使用MD5创建密码指纹对象。
    /// </summary>
    /// <param name="password">密码。</param>
    internal static void SetEncryptionKey(string password)
    {
        // A null or empty password still yields a key, namely the MD5 digest of zero bytes.
        if (string.IsNullOrEmpty(password))
        {
            password = string.Empty;
        }
        // Encoding.ASCII replaces any character outside ASCII with '?', so such characters all
        // hash the same way.
        byte[] plain = Encoding.ASCII.GetBytes(password);
        // MD5 always returns 16 bytes, which is used as a 128-bit AES key. The IV stays the fixed
        // value set when the field was created.
        plain = Md5.ComputeHash(plain);
        // This static cipher is used by EncryptPayload, DecryptPayload, SendBytes, ReceiveBytes
        // and ReceivePacket, so changing the key affects all later traffic.
        PasswordAESsvr.Key = plain;
    }

    /// <summary>
    /// 加密。
    /// </summary>
    /// <param name="plainText">待加密数据。</param>
    internal static byte[] EncryptPayload(byte[] plainText)
    {
        // Uses whatever key SetEncryptionKey set last.
        return PasswordAESsvr.Encrypt(plainText);
    }

    /// <summary>
    /// 解密。
    /// </summary>
    /// <param name="encryptedData">待解密数据。</param>
    internal static byte[] DecryptPayload(byte[] encryptedData)
    {
        // Decrypting only works when the key matches the one the data was encrypted with.
        return PasswordAESsvr.Decrypt(encryptedData);
    }

    /// <summary>
    /// 发送指定字符串。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <param name="txt">指定字符串。</param>
    /// <returns>是否发送成功。</returns>
    private static bool SendText(IRadioLink port, string txt)
    {
        // This overload always sends plain text.
        return SendText(port, txt, false);
    }

    /// <summary>
    /// 发送指定字符串。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <param name="txt">指定字符串。</param>
    /// <param name="encryptionEnabled">启用加密：true 加密。false 不加密。</param>
    /// <returns>是否发送成功。</returns>
    private static bool SendText(IRadioLink port, string txt, bool encryptionEnabled)
    {
        // A null string is sent as an empty string rather than throwing.
        if (txt == null)
        {
            txt = string.Empty;
        }
        if (encryptionEnabled)
        {
            // On the encrypted path the text becomes ASCII bytes and goes through SendBytes, so it
            // is encrypted and its ciphertext length is logged.
            byte[] buffer = Encoding.ASCII.GetBytes(txt);
            return SendBytes(port, buffer, encryptionEnabled);
        }
        else
        {
            // On the plain path the string goes straight to the port, and no length is logged.
            return port.Send(txt);
        }
    }

    /// <summary>
    /// 发送字节数组。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <param name="buffer">字节数组。</param>
    /// <returns>是否发送成功。</returns>
    private static bool SendBytes(IRadioLink port, byte[] buffer)
    {
        // Sends the bytes without encryption.
        return SendBytes(port, buffer, false);
    }

    /// <summary>
    /// 发送字节数组。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <param name="buffer">字节数组。</param>
    /// <param name="encryptionEnabled">启用加密：true 加密。false 不加密。</param>
    /// <returns>是否发送成功。</returns>
    private static bool SendBytes(IRadioLink port, byte[] buffer, bool encryptionEnabled)
    {
        // Encryption happens before logging, so the logged length is the ciphertext length, not
        // the input length.
        if (encryptionEnabled)
        {
            buffer = PasswordAESsvr.Encrypt(buffer);
        }
        // Every byte send, encrypted or not, writes its length to the console log.
        ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833901709), buffer.Length), ConsoleColor.White);
        return port.Send(buffer);
    }

    /// <summary>
    /// 读取字节数组。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <param name="length">[长度]。</param>
    /// <param name="back">字节数组。</param>
    /// <returns>是否读取成功。</returns>
    private static bool ReceiveBytes(IRadioLink port, int length, out byte[] back)
    {
        // Reads the bytes without decryption.
        return ReceiveBytes(port, length, false, out back);
    }

    /// <summary>
    /// 读取字节数组。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <param name="length">[长度]。</param>
    /// <param name="decrypt">[解密读取]。</param>
    /// <param name="back">字节数组。</param>
    /// <returns>true：读取成功且解密后长度与[长度]相等。false：失败。</returns>
    private static bool ReceiveBytes(IRadioLink port, int length, bool decrypt, out byte[] back)
    {
        // When decrypting, the number of ciphertext bytes to read is derived from the expected
        // plaintext length.
        if (decrypt)
        {
            int len;
            // Any length below 16, including 0, reads one 16-byte block.
            if (length < 16)
            {
                len = 16;
            }
            else
            {
                // At 16 or more, the length is rounded up to the next multiple of 16, and a full
                // extra block is added when it is already exact. For example, 20 gives 32, 16
                // gives 32, and 32 gives 48.
                len = (length / 16 + 1) * 16;
            }
            if (port.Receive(out back, len, false))
            {
                // The decrypted result replaces the raw buffer.
                back = PasswordAESsvr.Decrypt(back);
                // The plaintext must be exactly the requested length. Otherwise the out value is
                // set to null and the call fails.
                if (back.Length == length)
                {
                    return true;
                }
                else
                {
                    back = null;
                    return false;
                }
            }
            back = null;
            return false;
        }
        else
        {
            // On the plain path, the byte array from Receive is returned as it stands.
            if (port.Receive(out back, length, false))
            {
                return true;
            }
            back = null;
            return false;
        }
    }

    /// <summary>
    /// 接收报文并按需解密。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <param name="decrypt">[解密读取]。</param>
    /// <param name="back">字节数组。</param>
    /// <returns>真：单字节命令有效或解密成功。假：读取失败、单字节命令无效或解密失败。</returns>
    private static bool ReceivePacket(IRadioLink port, bool decrypt, out byte[] back)
    {
        // A length of 0 is passed to Receive, unlike the fixed-length reads above. How much is
        // read is decided inside the port.
        if (port.Receive(out back, 0, false))
        {
            if (decrypt)
            {
                // One-byte replies are control bytes and are never decrypted. Callers detect them
                // by testing for Length == 1.
                if (back.Length == 1)
                {
                    // Only Ack, Nak, Status and EndOfData count as valid one-byte replies. Any
                    // other single byte fails.
                    if (back[0] == FieldTags.Ack() || back[0] == FieldTags.Nak() || back[0] == FieldTags.Status() || back[0] == FieldTags.EndOfData())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Longer replies are decrypted with the shared key, and a null result fails
                    // the call.
                    back = PasswordAESsvr.Decrypt(back);
                    if (back != null)
                    {
                        return true;
                    }
                    else
                    {
                        back = null;
                        return false;
                    }
                }
            }
            // Without decryption, any received buffer is accepted as it stands, including a single
            // byte.
            return true;
        }
        // The out value is null on every failure path.
        back = null;
        return false;
    }

    /// <summary>
    /// 读取设备序列号。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <param name="serialNumber">序列号。</param>
    /// <param name="validate">是否校验序列号。</param>
    /// <returns>是否读取成功。</returns>
    internal static bool TryReadSerialNumber(IRadioLink port, out string serialNumber, bool validate)
    {
        // The request body is two bytes, {2, 0}. ReadIdentity sends {1, 0} in the same position.
        byte[] controlCode = new byte[2];
        controlCode[0] = 2;
        // The body is wrapped with the read tag and then sent encrypted.
        controlCode = BlockEncoder.Pack(FieldTags.ReadTag(), controlCode);
        if (SendBytes(port, controlCode, true))
        {
            byte[] rec;
            // A one-byte control reply holds no serial number.
            if (ReceivePacket(port, true, out rec) && rec.Length >= 24)
            {
                // The serial number is the 16 bytes from offset 8 to 23 of the decrypted reply,
                // which is why at least 24 bytes are required.
                byte[] plain = new byte[16];
                Array.Copy(rec, 8, plain, 0, plain.Length);

                // ByteConverter turns the 16 bytes into the string that KeyValidator and
                // IsBlankKey then examine.
                serialNumber = ByteConverter.Convert(plain);
                // Without validation, any 16-byte value is accepted as it stands.
                if (validate)
                {
                    if (KeyValidator.IsValid(serialNumber))
                    {
                        return true;
                    }
                    else
                    {
                        // An all-0x00 or all-0xFF value is accepted as "no serial number": it
                        // succeeds, with an empty string.
                        if (IsBlankKey(serialNumber))
                        {
                            serialNumber = string.Empty;
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
        }
        // Any failure, including a non-blank value that fails validation, clears the output and
        // sends the abort byte to the device.
        serialNumber = string.Empty;
        SendAbortCommand(port);
        return false;
    }

    /// <summary>
    /// 检查32位十六进制字符串是否全为00或全为FF。
    /// </summary>
    /// <param name="ciphertextOrPlaintext">32位字符串。</param>
    /// <returns>是或否。</returns>
    internal static bool IsBlankKey(string ciphertextOrPlaintext)
    {
        // Only a string of exactly 32 characters is tested. Null, empty, or any other length
        // returns false.
        if (!string.IsNullOrEmpty(ciphertextOrPlaintext) && ciphertextOrPlaintext.Length == 32)
        {
            int zeroCount = 0, ffCount = 0;
            // Each pair of characters is parsed as one hex byte, which gives 16 bytes. A non-hex
            // character makes Convert.ToByte throw a FormatException, and it is not caught here.
            for (int s = 0; s < 32; s += 2)
            {
                byte bt = Convert.ToByte(ciphertextOrPlaintext.Substring(s, 2), 16);//从十六进制转换。
                if (bt == 0)
                {
                    zeroCount++;
                }
                else if (bt == 0xff)
                {
                    ffCount++;
                }
            }

            // All 16 bytes must be equal, either all 0x00 or all 0xFF. For example, "00" repeated
            // 16 times gives true, while a string starting "00FF" gives false because neither
            // count reaches 16.
            if (zeroCount == 16 || ffCount == 16)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 读取设备类型信息。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>设备类型信息；未读取时为null。</returns>
    internal static DeviceIdentity ReadIdentity(IRadioLink port)
    {
        // Requests device identity with body {1, 0}, sent encrypted, and decodes bytes 8 to 23 of
        // the reply through KeyStore.Decode.
        byte[] request;
        try
        {
            request = new byte[2];
            request[0] = 1;
            request = BlockEncoder.Pack(FieldTags.ReadTag(), request);
            ConsoleLog.Write(ResourceStringLoader.LookupString(-833901736), ConsoleColor.White);
            if (SendBytes(port, request, true))
            {
                byte[] buffer;
                // There is no length check before the copy. A short reply, such as a one-byte
                // control reply, makes Array.Copy throw, and the catch turns that into a null
                // return.
                if (ReceivePacket(port, true, out buffer))
                {
                    ConsoleLog.WriteSuccess(false);
                    byte[] info = new byte[16];
                    Array.Copy(buffer, 8, info, 0, info.Length);
                    DeviceIdentity identity;
                    // If KeyStore.Decode rejects the 16 bytes, the result is also null.
                    if (KeyStore.Decode(info, out identity))
                    {
                        return identity;
                    }
                }
            }
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// 读取设备类型信息；无法识别时按序列号和地址创建设备类型信息。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>设备类型信息；未读取时为null。</returns>
    internal static DeviceIdentity ReadIdentityOrCreate(IRadioLink port)
    {
        // Sends the same request as ReadIdentity, but when decoding fails it builds an identity
        // from the raw reply bytes instead of returning null.
        byte[] request;
        try
        {
            request = new byte[2];
            request[0] = 1;
            request = BlockEncoder.Pack(FieldTags.ReadTag(), request);
            ConsoleLog.Write(ResourceStringLoader.LookupString(-833901736), ConsoleColor.White);
            if (SendBytes(port, request, true))
            {
                byte[] buffer;
                if (ReceivePacket(port, true, out buffer))
                {
                    ConsoleLog.WriteSuccess(false);
                    byte[] info = new byte[16];
                    Array.Copy(buffer, 8, info, 0, info.Length);
                    DeviceIdentity identity;
                    if (KeyStore.Decode(info, out identity))
                    {
                        return identity;
                    }
                    else
                    {
                        // The first 8 bytes of the 16-byte block are read as an ASCII serial
                        // string.
                        string serialNumber = Encoding.ASCII.GetString(info, 0, 8);
                        // The fallback model uses one stored name for two of its fields and lists
                        // four band dimensions in this order.
                        ModelDescriptor model = new ModelDescriptor(ResourceStringLoader.LookupString(-833901651), serialNumber, ResourceStringLoader.LookupString(-833901651),
                            new Dimensions[]
                            {
                                ProductKinds.Band400To480(),
                                ProductKinds.Band136To174(),
                                ProductKinds.Band450To520(),
                                ProductKinds.Band300To350()
                            });

                        // Two values are read at offsets 8 and 10 of the block, that is, offsets
                        // 16 and 18 of the reply, and become the identity's range as lower and
                        // upper bounds.
                        int lower = ByteConverter.Convert(info, 8);
                        int upper = ByteConverter.Convert(info, 10);
                        identity = new DeviceIdentity(model);
                        identity.SetRange(new Dimensions(lower, upper));
                        return identity;
                    }
                }
            }
        }
        catch
        {
        }
        // Null is returned on a send failure, a receive failure, or any exception.
        return null;
    }

    /// <summary>
    /// 读取设备保存的信息到计算机。
    /// </summary>
    /// <param name="form">当前窗体。</param>
    /// <param name="env">组态文件。</param>
    /// <param name="options">保存选项。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否成功。</returns>
    public static bool ReadDeviceSettings(Form form, ConfigDocument env, SaveOptions options, IRadioLink port)
    {
        // The read request is sent first. The device then pushes packets, and each one must be
        // answered before the next arrives.
        if (SendReadRequest(port))
        {
            do
            {
                byte[] buf;
                // A receive failure shows an error and returns without sending the abort byte.
                if (!ReceivePacket(port, true, out buf))
                {
                    ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5640));
                    return false;
                }
                // A single EndOfData byte ends the transfer. Only then are the decoded values
                // committed to the project.
                if (buf.Length == 1 && buf[0] == FieldTags.EndOfData())
                {
                    ConsoleLog.WriteDone();
                    if (env.Project().Commit(options))
                    {
                        ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5634));
                        return true;
                    }
                    else
                    {
                        // A failed commit shows two messages and returns false; the device has
                        // already finished sending.
                        ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5650), DeviceFinder.GetText(5654));
                        return false;
                    }
                }
                else
                {
                    // Any other reply, including a single Ack, Nak or Status byte, is passed to
                    // ApplyDataBlock. Anything shorter than 6 bytes fails there and leads to the
                    // abort below.
                    if (ApplyDataBlock(buf, options))
                    {
                        // The Ack byte tells the device to send its next block. If that send
                        // fails, the loop stops with an error and no abort byte.
                        if (SendContinueCommand(port))
                        {
                            continue;
                        }
                        else
                        {
                            ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5640));
                            return false;
                        }
                    }
                    else
                    {
                        // A block that fails to decode leaves the loop, so the abort byte is sent.
                        break;
                    }
                }
            } while (true);
            // Only a decode failure reaches here. The device is told to stop, and a message is
            // shown.
            SendAbortCommand(port);
            ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5654));
        }
        return false;
    }

    /// <summary>
    /// 读取设备保存的信息到计算机，收到基本设置后即结束。
    /// </summary>
    /// <param name="form">当前窗体。</param>
    /// <param name="env">组态文件。</param>
    /// <param name="options">保存选项。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否成功。</returns>
    public static bool ReadDeviceSettingsOnce(Form form, ConfigDocument env, SaveOptions options, IRadioLink port)
    {
        // Same loop as ReadDeviceSettings, but it decodes with ApplyDataBlockLegacy and can end
        // early.
        if (SendReadRequest(port))
        {
            byte[] buff;
            int rst;
            do
            {
                if (!ReceivePacket(port, true, out buff))
                {
                    ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5640));
                    return false;
                }
                if (buff.Length == 1 && buff[0] == FieldTags.EndOfData())
                {
                    ConsoleLog.WriteDone();
                    if (env.Project().Commit(options))
                    {
                        ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5634));
                        return true;
                    }
                    else
                    {
                        ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5650), DeviceFinder.GetText(5654));
                        return false;
                    }
                }
                else
                {
                    // The legacy decoder returns 1 for a block to skip past or continue from, 2
                    // once general settings were decoded, and 0 on failure.
                    rst = ApplyDataBlockLegacy(buff, options);
                    if (rst == 1)
                    {
                        if (SendContinueCommand(port))
                        {
                            continue;
                        }
                        else
                        {
                            ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5640));
                            return false;
                        }
                    }
                    else if (rst == 2)
                    {
                        // After the general-settings block, the End byte is sent and true is
                        // returned at once. Unlike the EndOfData path, this path does not call
                        // Commit and shows no message.
                        SendEndCommand(port);
                        return true;
                    }
                    else
                    {
                        // A result of 0 breaks out of the loop, and the abort byte is sent.
                        break;
                    }
                }
            } while (true);
            SendAbortCommand(port);
            ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5654));
        }
        return false;
    }

    /// <summary>
    /// 发送读取请求。
    /// </summary>
    /// <param name="port">[端口]。</param>
    /// <returns>是否发送成功。</returns>
    private static bool SendReadRequest(IRadioLink port)
    {
        // The request is the read tag with no body. Only the send is checked here; the device's
        // first reply is read by the caller's receive loop.
        byte[] test = BlockEncoder.Pack(FieldTags.ReadTag());
        try
        {
            if (SendBytes(port, test, true))
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }
    #endregion

    #region 解析数据包 AnalyzePacket

    /// <summary>
    /// 解析数据包。
    /// </summary>
    /// <param name="data">数据包。</param>
    /// <param name="options">保存选项。</param>
    /// <returns>true：成功。false：失败。</returns>
    public static bool ApplyDataBlock(byte[] data, SaveOptions options)
    {
        // Validates one data frame and decodes its items into the document. Any frame under 6
        // bytes is logged and dumped to the console, then rejected.
        if (data.Length < 6)
        {
            ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833901659), data.Length), ConsoleColor.Red);
            ConsoleLog.Write(data);
            return false;
        }
        else if (data[0] == FieldTags.RecordStart() && data[1] == FieldTags.DataTag() && data[data.Length - 1] == FieldTags.RecordEnd())
        {
            // The length field counts the bytes from offset 4 onward, excluding the last two bytes
            // of the frame. The whole frame is therefore length + 6 bytes.
            int length = ByteConverter.Convert(data, 2);//数据域长度。
            if (data.Length == length + 6)
            {
                // A frame with an empty data field is accepted without decoding anything.
                if (length == 0)
                {
                    ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833901590), data.Length), ConsoleColor.DarkYellow);
                    return true;
                }
            }
            else
            {
                // A length that does not match the frame size is rejected without a log line.
                return false;
            }

            // The item count is read at offset 6, and the items begin at offset 8.
            int number = ByteConverter.Convert(data, 6);//数据项数。
            if (number == 0)
            {
                ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833902039), data.Length), ConsoleColor.DarkYellow);
                return true;
            }
            else
            {
                // The 4 bytes for section, byte 5 and count are excluded, and the rest must split
                // evenly into items. For example, 3 items of 10 bytes give length 34, a 40-byte
                // frame, and a remainder of 0.
                if ((length - 4) % number != 0)// 数据域长度减去4字节后应能被项数等分。
                {
                    ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833901976), data.Length), ConsoleColor.Red);
                    return false;
                }
            }

            ProjectData project = options.Document().Project();
            // The section comes from byte 4. Byte 5 is only logged. A value that matches no case
            // below leaves the loop with nothing decoded, and the frame is still accepted.
            ConfigSection type = (ConfigSection)data[4];
            ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833901917), data.Length, type.ToString(), data[5]), ConsoleColor.DarkYellow);

            // Each item is the same size. In the example above, pacLen is 10, and the items start
            // at offsets 8, 18 and 28.
            int pacLen = (length - 4) / number;
            byte[] pac = new byte[pacLen];
            for (int n = 0; n < number; n++)
            {
                // The same pac array is overwritten with each item before it is decoded.
                Array.Copy(data, n * pacLen + 8, pac, 0, pacLen);
                switch (type)
                {
                    // Identity frames ignore pac. They always read bytes 8 to 23 and return after
                    // the first item.
                    case ConfigSection.IdentityInfo:
                        byte[] info = new byte[16];
                        Array.Copy(data, 8, info, 0, 16);
                        string serial = ByteConverter.Convert(info);
                        if (!KeyValidator.IsValid(serial))
                        {
                            // A serial that fails validation is stored as an empty string instead
                            // of being rejected.
                            serial = string.Empty;
                        }
                        options.Identity().SetSerial(serial);
                        return true;
                    // Single-record sections, such as this one, decode only the first item and
                    // return. Any further items in the same frame are not decoded.
                    case ConfigSection.GeneralSettings:
                        if (KeyStore.Decode(project.GeneralSettingsAddress(), pac, options.Document()))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    case ConfigSection.ButtonSettings:
                        if (KeyStore.Decode(project.ButtonSettingsAddress(), pac, options.Document()))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    // List sections break out of the switch rather than returning, so every item
                    // in the frame is decoded in turn, and the first failure returns false.
                    case ConfigSection.ShortMessage:
                        if (!KeyStore.Decode(project.ShortMessageAddress(), pac, options.Document()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.MenuSettings:
                        if (KeyStore.Decode(project.MenuSettingsAddress(), pac, options.Document()))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    case ConfigSection.GPSSettings:
                        if (KeyStore.Decode(project.GpsSettingsAddress(), pac, options.Document()))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    case ConfigSection.SignalingSystem:
                        if (KeyStore.Decode(project.SignalingSystemAddress(), pac, options.Document()))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    // MDC entries and channels share one decoder, each with its own address.
                    case ConfigSection.MDC:
                        if (!KeyStore.DecodeMdcOrChannel(project.MdcAddress(), pac, options.Document()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.DigitalRedAlert:
                        if (!KeyStore.DecodeDigitalRedAlert(project.DigitalRedAlertAddress(), pac, options.Document()))
                        {
                            return false;
                        }
                        break;
                    // Analog and digital address lists use the same Decode overload, distinguished
                    // by the signal type argument.
                    case ConfigSection.AnalogAddress:
                        if (!KeyStore.Decode(project.AnalogAddressAddress(), pac, SignalTypes.Analog, options.Document()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.DigitalAddress:
                        if (!KeyStore.Decode(project.DigitalAddressAddress(), pac, SignalTypes.Digital, options.Document()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.RxGroup:
                        if (!KeyStore.Decode(project.RxGroupAddress(), pac, options.Document()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.Zone:
                        if (!KeyStore.Decode(project.ZoneAddress(), pac, options.Document()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.Channel:
                        if (!KeyStore.DecodeMdcOrChannel(project.ChannelAddress(), pac, options.Document()))
                        {
                            return false;
                        }
                        break;
                    case ConfigSection.ScanSettings:
                        if (KeyStore.Decode(project.ScanSettingsAddress(), pac, options.Document()))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    case ConfigSection.Scan:
                        if (!KeyStore.Decode(project.ScanAddress(), pac, options.Document()))
                        {
                            return false;
                        }
                        break;
                }
            }
            // All items were decoded, or the section matched no case.
            return true;
        }
        else
        {
            // A frame with a wrong start byte, tag or end byte logs a stored message through
            // WriteSuccess and is rejected.
            ConsoleLog.WriteSuccess(ResourceStringLoader.LookupString(-833901923));
            return false;
        }
    }

    /// <summary>
    /// 解析数据包（仅设备标识和基本设置）。
    /// </summary>
    /// <param name="data">数据包。</param>
    /// <param name="options">保存选项。</param>
    /// <returns>0：失败。1：一般数据包。2：基本设置数据包。</returns>
    public static int ApplyDataBlockLegacy(byte[] data, SaveOptions options)
    {
        // Uses the same frame checks as ApplyDataBlock, but decodes only identity and general
        // settings, and returns 0, 1 or 2 instead of a bool.
        if (data.Length < 6)
        {
            ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833901659), data.Length), ConsoleColor.Red);
            ConsoleLog.Write(data);
            return 0;
        }
        else if (data[0] == FieldTags.RecordStart() && data[1] == FieldTags.DataTag() && data[data.Length - 1] == FieldTags.RecordEnd())
        {
            int length = ByteConverter.Convert(data, 2);//数据域长度。
            if (data.Length == length + 6)
            {
                if (length == 0)
                {
                    ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833901590), data.Length), ConsoleColor.DarkYellow);
                    // An empty data field counts as 1, so the caller continues.
                    return 1;
                }
            }
            else
            {
                // A size mismatch returns 0, and the caller aborts.
                return 0;
            }

            int number = ByteConverter.Convert(data, 6);//数据项数。
            if (number == 0)
            {
                ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833902039), data.Length), ConsoleColor.DarkYellow);
                return 1;
            }
            else
            {
                if ((length - 4) % number != 0)// 数据域长度减去4字节后应能被项数等分。
                {
                    ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833901976), data.Length), ConsoleColor.Red);
                    return 0;
                }
            }

            ProjectData project = options.Document().Project();
            ConfigSection type = (ConfigSection)data[4];
            ConsoleLog.Write(string.Format(ResourceStringLoader.LookupString(-833901917), data.Length, type.ToString(), data[5]), ConsoleColor.DarkYellow);

            int pacLen = (length - 4) / number;
            byte[] pac = new byte[pacLen];
            for (int n = 0; n < number; n++)
            {
                Array.Copy(data, n * pacLen + 8, pac, 0, pacLen);
                // Only two sections have cases here. Every other section skips the switch for each
                // item and reaches the final return 1 without being decoded.
                switch (type)
                {
                    case ConfigSection.IdentityInfo:
                        byte[] info = new byte[16];
                        Array.Copy(data, 8, info, 0, 16);
                        string serial = ByteConverter.Convert(info);
                        if (!KeyValidator.IsValid(serial))
                        {
                            serial = string.Empty;
                        }
                        options.Identity().SetSerial(serial);
                        // Identity is stored and reported as 1, so reading continues.
                        return 1;
                    case ConfigSection.GeneralSettings:
                        if (KeyStore.Decode(project.GeneralSettingsAddress(), pac, options.Document()))
                        {
                            // A result of 2 tells ReadDeviceSettingsOnce that general settings
                            // have arrived and it can stop.
                            return 2;
                        }
                        else
                        {
                            return 0;
                        }
                }
            }
            // A value of 1 means the block was accepted, decoded or not.
            return 1;
        }
        else
        {
            ConsoleLog.WriteSuccess(ResourceStringLoader.LookupString(-833901923));
            return 0;
        }
    }
    #endregion

    #region 私有：数据 Data
    #region 写入传出数据文件 WriteDataFile

    #region 基本设置
    /// <summary>
    /// 基本设置。
    /// </summary>
    /// <param name="env">组态文件。</param>
    /// <param name="generalSettings">基本设置。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WriteSection(ConfigDocument env, ChannelSettingsWriter generalSettings, IRadioLink port)
    {
        // The record is serialized for its section address, then packed as a single item under
        // that section and address. SendFrame later adds the write tag and encryption.
        byte[] t1 = Serializer.Serialize(env.Project().GeneralSettingsAddress(), generalSettings);
        byte[] t0 = BlockEncoder.Pack(ConfigSection.GeneralSettings, env.Project().GeneralSettingsAddress(), t1, 1);
        return SendFrame(t0, port);
    }
    #endregion

    #region 按键参数
    /// <summary>
    /// 按键设置。
    /// </summary>
    /// <param name="env">组态文件。</param>
    /// <param name="buttonSettings">按键设置。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WriteSection(ConfigDocument env, DeviceSettings buttonSettings, IRadioLink port)
    {
        // Button settings also get the whole document during serialization, unlike general
        // settings.
        byte[] t1 = Serializer.Serialize(env.Project().ButtonSettingsAddress(), buttonSettings, env);
        byte[] t0 = BlockEncoder.Pack(ConfigSection.ButtonSettings, env.Project().ButtonSettingsAddress(), t1, 1);
        return SendFrame(t0, port);
    }
    #endregion

    #region 短信息
    /// <summary>
    /// 短信息。
    /// </summary>
    /// <param name="env">组态文件。</param>
    /// <param name="shortMessages">短信息列表。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WriteSection(ConfigDocument env, TextCatalog shortMessages, IRadioLink port)
    {
        // Each short message is sent as its own single-item frame. The first failed frame stops
        // the rest.
        List<ShortMessageEntry> lst = shortMessages.Entries();
        bool eb = lst.Count > 0;
        byte[] t1; byte[] t0;
        if (eb)
        {
            foreach (ShortMessageEntry message in lst)
            {
                t1 = Serializer.Serialize(env.Project().ShortMessageAddress(), message);
                t0 = BlockEncoder.Pack(ConfigSection.ShortMessage, env.Project().ShortMessageAddress(), t1, 1);
                if (!SendFrame(t0, port))
                {
                    return false;
                }
            }
        }
        else
        {
            // An empty list still sends a frame for the section, built from the section alone with
            // no items, so the device receives the section with nothing in it.
            t0 = BlockEncoder.Pack(ConfigSection.ShortMessage);
            if (!SendFrame(t0, port))
            {
                return false;
            }
        }
        return true;
    }
    #endregion

    #region 菜单
    /// <summary>
    /// 菜单设置。
    /// </summary>
    /// <param name="env">组态文件。</param>
    /// <param name="menuSettings">菜单设置。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WriteSection(ConfigDocument env, ToggleSettings menuSettings, IRadioLink port)
    {
        byte[] t1 = Serializer.Serialize(env.Project().MenuSettingsAddress(), menuSettings);
        byte[] t0 = BlockEncoder.Pack(ConfigSection.MenuSettings, env.Project().MenuSettingsAddress(), t1, 1);
        return SendFrame(t0, port);
    }
    #endregion

    #region GPS
    /// <summary>
    /// GPS设置。
    /// </summary>
    /// <param name="env">组态文件。</param>
    /// <param name="gpsSettings">GPS设置。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WriteSection(ConfigDocument env, SpeedSettings gpsSettings, IRadioLink port)
    {
        byte[] t1 = Serializer.Serialize(env.Project().GpsSettingsAddress(), gpsSettings);
        byte[] t0 = BlockEncoder.Pack(ConfigSection.GPSSettings, env.Project().GpsSettingsAddress(), t1, 1);
        return SendFrame(t0, port);
    }
    #endregion

    #region 信令系统
    /// <summary>
    /// 信令系统，以及MDC和数字紧急告警。
    /// </summary>
    /// <param name="env">组态文件。</param>
    /// <param name="signalingSystem">信令系统。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WriteSection(ConfigDocument env, ItemCatalog signalingSystem, IRadioLink port)
    {
        // The signaling record is sent first. The MDC and red-alert lists are sent only if it
        // succeeds.
        byte[] t1 = Serializer.Serialize(env.Project().SignalingSystemAddress(), signalingSystem);
        byte[] t0 = BlockEncoder.Pack(ConfigSection.SignalingSystem, env.Project().SignalingSystemAddress(), t1, 1);
        if (SendFrame(t0, port))
        {
            // MDC entries are written only when the project's features enable MDC, with one entry
            // per frame.
            if (env.Project().Features().MdcEnabled())
            {
                List<CatalogItem> mdcList = signalingSystem.MdcItems();
                foreach (CatalogItem mdc in mdcList)
                {
                    t1 = Serializer.Serialize(env.Project().MdcAddress(), mdc);
                    t0 = BlockEncoder.Pack(ConfigSection.MDC, env.Project().MdcAddress(), t1, 1);
                    if (!SendFrame(t0, port))
                    {
                        return false;
                    }
                }
            }
            // Digital red alerts are written only when that feature is enabled.
            if (env.Project().Features().DigitalRedAlertEnabled())
            {
                List<byte> rd = null;
                int cnt = 0;
                ConfigSection section = ConfigSection.DigitalRedAlert;
                byte digA = env.Project().DigitalRedAlertAddress();
                List<NamedEntry> lst = signalingSystem.RedAlerts();

                foreach (NamedEntry redAlert in lst)
                {
                    t1 = Serializer.Serialize(digA, redAlert);
                    // In batched mode, serialized alerts are joined into one buffer and sent once
                    // the count reaches the per-record limit. For example, 7 alerts with a limit
                    // of 3 give frames of 3, 3 and 1 items.
                    if (BlockMode.Batched)
                    {
                        if (rd == null)
                        {
                            rd = new List<byte>(t1);
                        }
                        else
                        {
                            rd.AddRange(t1);
                        }
                        cnt++;
                        if (cnt >= BlockMode.PerRecord.DigitalRedAlerts)
                        {
                            t0 = BlockEncoder.Pack(section, digA, rd.ToArray(), cnt);
                            if (!SendFrame(t0, port))
                            {
                                return false;
                            }
                            // After each full frame, the buffer and count are reset, so the next
                            // batch starts empty.
                            rd.Clear();
                            cnt = 0;
                        }
                    }
                    else
                    {
                        t0 = BlockEncoder.Pack(section, digA, t1, 1);
                        if (!SendFrame(t0, port))
                        {
                            return false;
                        }
                    }
                }
                // Sends the last partial batch, which is the 1-item frame in the example above.
                // Nothing is sent when the count is already 0.
                if (BlockMode.Batched && cnt > 0)
                {
                    t0 = BlockEncoder.Pack(section, digA, rd.ToArray(), cnt);
                    if (!SendFrame(t0, port))
                    {
                        return false;
                    }
                    rd.Clear();
                    cnt = 0;
                }
            }
            return true;
        }
        // A failed signaling record skips MDC and red alerts entirely.
        return false;
    }
    #endregion

    #region 模拟地址和数字地址
    /// <summary>
    /// 模拟地址和数字地址。
    /// </summary>
    /// <param name="env">组态文件。</param>
    /// <param name="addresses">地址列表。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WriteSection(ConfigDocument env, SignalRepository addresses, IRadioLink port)
    {
        byte[] t1;
        byte[] t0;

        // Analog addresses are never batched: each one is sent in its own frame, and only when the
        // feature is enabled.
        if (env.Project().Features().AnalogAddressEnabled())
        {
            List<AnalogAddressEntry> lst = addresses.AnalogAddresses();
            foreach (AnalogAddressEntry address in lst)
            {
                t1 = Serializer.Serialize(env.Project().AnalogAddressAddress(), address);
                t0 = BlockEncoder.Pack(ConfigSection.AnalogAddress, env.Project().AnalogAddressAddress(), t1, 1);
                if (!SendFrame(t0, port))
                {
                    return false;
                }
            }
        }
        // Digital addresses use the same batching rule as the red alerts, with the limit in
        // BlockMode.PerRecord.DigitalAddresses.
        if (env.Project().Features().DigitalAddressEnabled())
        {
            List<byte> bl = null;
            int cnt = 0;
            ConfigSection section = ConfigSection.DigitalAddress;
            byte addr = env.Project().DigitalAddressAddress();
            List<AnalogAddressEntry> lst = addresses.DigitalAddresses();

            foreach (AnalogAddressEntry address in lst)
            {
                t1 = Serializer.Serialize(addr, address);
                if (BlockMode.Batched)
                {
                    if (bl == null)
                    {
                        bl = new List<byte>(t1);
                    }
                    else
                    {
                        bl.AddRange(t1);
                    }

                    cnt++;
                    if (cnt >= BlockMode.PerRecord.DigitalAddresses)
                    {
                        t0 = BlockEncoder.Pack(section, addr, bl.ToArray(), cnt);
                        if (!SendFrame(t0, port))
                        {
                            return false;
                        }
                        bl.Clear();
                        cnt = 0;
                    }
                }
                else
                {
                    t0 = BlockEncoder.Pack(section, addr, t1, 1);
                    if (!SendFrame(t0, port))
                    {
                        return false;
                    }
                }
            }
            // Flushes the digital addresses left over after the last full batch.
            if (BlockMode.Batched && cnt > 0)
            {
                t0 = BlockEncoder.Pack(section, addr, bl.ToArray(), cnt);
                if (!SendFrame(t0, port))
                {
                    return false;
                }
                bl.Clear();
                cnt = 0;
            }
        }
        // If both features are disabled, nothing is sent and the method still succeeds.
        return true;
    }
    #endregion

    #region 接收组
    /// <summary>
    /// 接收组。
    /// </summary>
    /// <param name="env">组态文件。</param>
    /// <param name="rxGroups">接收组列表。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WriteSection(ConfigDocument env, ModuleCollection rxGroups, IRadioLink port)
    {
        // Receive groups are batched like digital addresses, with the limit in PerRecord.RxGroups.
        // With no groups, no frame is sent at all.
        int cnt = 0;
        byte[] b0;
        List<byte> bl = null;
        byte[] bf = null;
        ConfigSection section = ConfigSection.RxGroup;
        byte addr = env.Project().RxGroupAddress();

        List<CurveItem> lst = rxGroups.Items();
        foreach (CurveItem rxGroup in lst)
        {
            bf = Serializer.Serialize(env.Project().RxGroupAddress(), rxGroup);
            if (BlockMode.Batched)
            {
                if (bl == null)
                {
                    bl = new List<byte>(bf);
                }
                else
                {
                    bl.AddRange(bf);
                }

                cnt++;
                if (cnt >= BlockMode.PerRecord.RxGroups)
                {
                    b0 = BlockEncoder.Pack(section, addr, bl.ToArray(), cnt);
                    if (!SendFrame(b0, port))
                    {
                        return false;
                    }
                    bl.Clear();
                    cnt = 0;
                }
            }
            else
            {
                // In unbatched mode, each group is sent as its own single-item frame.
                b0 = BlockEncoder.Pack(ConfigSection.RxGroup, env.Project().RxGroupAddress(), bf, 1);
                if (!SendFrame(b0, port))
                {
                    return false;
                }
            }
        }
        // Sends the last partial batch of groups.
        if (BlockMode.Batched && cnt > 0)
        {
            b0 = BlockEncoder.Pack(section, addr, bl.ToArray(), cnt);
            if (!SendFrame(b0, port))
            {
                return false;
            }
            bl.Clear();
            cnt = 0;
        }
        return true;
    }
    #endregion

    #region 区域和信道
    /// <summary>
    /// 区域和信道。
    /// </summary>
    /// <param name="env">组态文件。</param>
    /// <param name="zones">区域列表。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WriteSection(ConfigDocument env, ChannelCollection zones, IRadioLink port)
    {
        // Zones and channels go in two passes: every zone record first, then the channels of all
        // zones, with one shared buffer and counter.
        List<byte> bl = null;
        int cnt = 0;
        byte[] b0, bf;

        ConfigSection section = ConfigSection.Zone;
        byte addr = env.Project().ZoneAddress();

        foreach (Channel zone in zones)
        {
            // Zone serialization also receives the document.
            bf = Serializer.Serialize(addr, zone, env);
            if (BlockMode.Batched)
            {
                if (bl == null)
                {
                    bl = new List<byte>(bf);
                }
                else
                {
                    bl.AddRange(bf);
                }

                cnt++;
                if (cnt >= BlockMode.PerRecord.Zones)
                {
                    b0 = BlockEncoder.Pack(section, addr, bl.ToArray(), cnt);
                    if (!SendFrame(b0, port))
                    {
                        return false;
                    }
                    bl.Clear();
                    cnt = 0;
                }
            }
            else
            {
                b0 = BlockEncoder.Pack(section, addr, bf, 1);
                if (!SendFrame(b0, port))
                {
                    return false;
                }
            }
        }
        // All zone records must be flushed before the first channel frame is built.
        if (BlockMode.Batched && cnt > 0)
        {
            b0 = BlockEncoder.Pack(section, addr, bl.ToArray(), cnt);
            if (!SendFrame(b0, port))
            {
                return false;
            }
            bl.Clear();
            cnt = 0;
        }

        ConsoleLog.Write(ResourceStringLoader.LookupString(-833901842), ConsoleColor.White);

        // The shared buffer and count are reset so that channel batching starts from zero.
        if (BlockMode.Batched && bl != null)
        {
            bl.Clear();
            cnt = 0;
        }
        section = ConfigSection.Channel;
        addr = env.Project().ChannelAddress();

        foreach (Channel zone in zones)
        {
            // Channels are visited zone by zone, in each zone's entry order.
            foreach (ChannelEntry channel in zone.GetEntries())
            {
                bf = Serializer.Serialize(addr, channel);
                if (BlockMode.Batched)
                {
                    if (bl == null)
                    {
                        bl = new List<byte>(bf);
                    }
                    else
                    {
                        bl.AddRange(bf);
                    }

                    cnt++;
                    // A frame is sent whenever the channel count reaches PerRecord.Channels.
                    if (cnt >= BlockMode.PerRecord.Channels)
                    {
                        b0 = BlockEncoder.Pack(section, addr, bl.ToArray(), cnt);
                        if (!SendFrame(b0, port))
                        {
                            return false;
                        }
                        bl.Clear();
                        cnt = 0;
                    }
                }
                else
                {
                    b0 = BlockEncoder.Pack(section, addr, bf, 1);
                    if (!SendFrame(b0, port))
                    {
                        return false;
                    }
                }
            }
            // The remainder is flushed at the end of each zone, so one frame never mixes channels
            // from two zones. For example, with a limit of 4, a zone of 6 channels and a zone of 3
            // give frames of 4, 2 and 3 items.
            if (BlockMode.Batched && cnt > 0)
            {
                b0 = BlockEncoder.Pack(section, addr, bl.ToArray(), cnt);
                if (!SendFrame(b0, port))
                {
                    return false;
                }
                bl.Clear();
                cnt = 0;
            }
        }
        return true;
    }
    #endregion

    #region 扫描设置
    /// <summary>
    /// 扫描设置。
    /// </summary>
    /// <param name="env">组态文件。</param>
    /// <param name="scanSettings">扫描设置。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WriteSection(ConfigDocument env, ItemRegistry scanSettings, IRadioLink port)
    {
        // The scan settings record is sent as a single frame.
        byte[] t1 = Serializer.Serialize(env.Project().ScanSettingsAddress(), scanSettings);
        byte[] t0 = BlockEncoder.Pack(ConfigSection.ScanSettings, env.Project().ScanSettingsAddress(), t1, 1);
        return SendFrame(t0, port);
    }
    #endregion

    #region 扫描组列表
    /// <summary>
    /// 扫描组列表。
    /// </summary>
    /// <param name="env">组态文件。</param>
    /// <param name="scanLists">扫描组列表。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WriteSection(ConfigDocument env, ScanListCollection scanLists, IRadioLink port)
    {
        List<byte> bl = null;
        byte[] b0, bf;
        int cnt = 0;

        ConfigSection section = ConfigSection.Scan;
        byte addr = env.Project().ScanAddress();

        // Scan lists are batched with the limit in PerRecord.ScanLists. An empty collection sends
        // nothing and succeeds.
        List<DeviceProfile> lst = scanLists.Lists();
        foreach (DeviceProfile scanList in lst)
        {
            bf = Serializer.Serialize(addr, scanList);

            if (BlockMode.Batched)
            {
                if (bl == null)
                {
                    bl = new List<byte>(bf);
                }
                else
                {
                    bl.AddRange(bf);
                }

                cnt++;
                if (cnt >= BlockMode.PerRecord.ScanLists)
                {
                    b0 = BlockEncoder.Pack(section, addr, bl.ToArray(), cnt);
                    if (!SendFrame(b0, port))
                    {
                        return false;
                    }
                    bl.Clear();
                    cnt = 0;
                }
            }
            else
            {
                b0 = BlockEncoder.Pack(section, addr, bf, 1);
                if (!SendFrame(b0, port))
                {
                    return false;
                }
            }
        }
        // Sends the last partial batch of scan lists.
        if (BlockMode.Batched && cnt > 0)
        {
            b0 = BlockEncoder.Pack(section, addr, bl.ToArray(), cnt);
            if (!SendFrame(b0, port))
            {
                return false;
            }
            bl.Clear();
            cnt = 0;
        }
        return true;
    }
    #endregion

    #endregion

    #region 密码 Password
    /// <summary>
    /// 写入密码。
    /// </summary>
    /// <param name="pwd">密码。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>是否写入成功。</returns>
    private static bool WritePassword(string pwd, IRadioLink port)
    {
        // The password is packed as a single item under the Password section at address 0, then
        // wrapped with the write tag here rather than in SendFrame. Because of that, a resend
        // reply is not retried.
        try
        {
            byte[] p1 = Serializer.SerializePassword(pwd);
            byte[] t0 = BlockEncoder.Pack(ConfigSection.Password, (byte)0, p1, 1);
            byte[] t1 = BlockEncoder.Pack(FieldTags.WriteTag(), t0);
            if (SendBytes(port, t1, true))
            {
                // Waits half a second after sending before reading the one-byte reply, which must
                // be Ack.
                Thread.Sleep(500);
                if (ReadAck(port))
                {
                    return true;
                }
            }
        }
        catch { }
        // A send failure, a non-Ack reply or an exception all give false.
        return false;
    }
    #endregion

    #region 写数据
    /// <summary>
    /// 发送数据帧并判断写入结果，需要重发时最多发送两次。
    /// </summary>
    /// <param name="buffer">指定字节数组。</param>
    /// <param name="port">[端口]。</param>
    /// <returns>成功：true。失败：false。</returns>
    private static bool SendFrame(byte[] buffer, IRadioLink port)
    {
        // Wraps a packed section with the write tag, sends it encrypted, and interprets the
        // one-byte result.
        try
        {
            // A null buffer is rejected without sending anything.
            if (buffer != null)
            {
                byte[] b0 = BlockEncoder.Pack(FieldTags.WriteTag(), buffer);
                // The loop sends at most twice. A Resend reply, or a send that returned false,
                // moves on to the second attempt. If the second attempt also ends that way, the
                // loop finishes and false is returned.
                for (int n = 0; n < 2; n++)
                {
                    if (SendBytes(port, b0, true))
                    {
                        int rc = ReadWriteResult(port);
                        if (rc == FieldTags.Resend())
                        {
                            continue;
                        }
                        else if (rc == FieldTags.Ack())
                        {
                            // An Ack reply ends with success.
                            return true;
                        }
                        else
                        {
                            // Any other result, 0 for an unknown byte or Nak for a failed read,
                            // fails at once without a retry.
                            return false;
                        }
                    }
                }
            }
        }
        catch
        {
        }
        return false;
    }
    #endregion

    #region 全部写入
    /// <summary>
    /// 将组态文件中的全部参数写入设备。
    /// </summary>
    /// <param name="form">当前窗体。</param>
    /// <param name="env">组态文件。</param>
    /// <param name="identity">设备类型信息。</param>
    /// <param name="port">[端口]。</param>
    /// <param name="skip">跳过除基本设置以外的各项。</param>
    /// <returns>成功：true。失败：false。</returns>
    public static bool WriteAllSections(Form form, ConfigDocument env, DeviceIdentity identity, IRadioLink port, bool skip)
    {
        // Sections are written in a fixed order: general, buttons, short messages, menu, GPS,
        // signaling, addresses, receive groups, zones and channels, scan settings, scan lists,
        // then password. The first failure logs the failure and returns false without sending the
        // End or abort byte.
        ConsoleLog.Write(ResourceStringLoader.LookupString(-833901867), ConsoleColor.White);

        // General settings are always written, even when skip is set.
        if (WriteSection(env, env.Project().GeneralSettings(), port))
        {
            ConsoleLog.WriteSuccess(false);
        }
        else
        {
            ConsoleLog.WriteFailed();
            return false;
        }
        ConsoleLog.Write(ResourceStringLoader.LookupString(-833899260), ConsoleColor.White);
        // When skip is true, the || short-circuits, so nothing is written and the success log
        // receives true.
        if (skip || WriteSection(env, env.Project().ButtonSettings(), port))
        {
            ConsoleLog.WriteSuccess(skip);
        }
        else
        {
            ConsoleLog.WriteFailed();
            return false;
        }
        ConsoleLog.Write(ResourceStringLoader.LookupString(-833899147), ConsoleColor.White);
        if (skip || WriteSection(env, env.Project().ShortMessages(), port))
        {
            ConsoleLog.WriteSuccess(skip);
        }
        else
        {
            ConsoleLog.WriteFailed();
            return false;
        }
        // The menu is written, and its header logged, only when the feature is enabled.
        if (env.Project().Features().MenuEnabled())
        {
            ConsoleLog.Write(ResourceStringLoader.LookupString(-833899086), ConsoleColor.White);
            if (skip || WriteSection(env, env.Project().MenuSettings(), port))
            {
                ConsoleLog.WriteSuccess(skip);
            }
            else
            {
                ConsoleLog.WriteFailed();
                return false;
            }
        }
        // The GPS header is always logged, but a result line follows only when the GPS feature is
        // enabled.
        ConsoleLog.Write(ResourceStringLoader.LookupString(-833899025), ConsoleColor.White);
        if (env.Project().Features().GpsEnabled())
        {
            if (skip || WriteSection(env, env.Project().GpsSettings(), port))
            {
                ConsoleLog.WriteSuccess(skip);
            }
            else
            {
                ConsoleLog.WriteFailed();
                return false;
            }
        }

        ConsoleLog.Write(ResourceStringLoader.LookupString(-833899066), ConsoleColor.White);
        if (skip || WriteSection(env, env.Project().SignalingSystem(), port))
        {
            ConsoleLog.WriteSuccess(skip);
        }
        else
        {
            ConsoleLog.WriteFailed();
            return false;
        }

        ConsoleLog.Write(ResourceStringLoader.LookupString(-833899511), ConsoleColor.White);
        // Analog and digital addresses are sent together from the project's signal repository.
        if (skip || WriteSection(env, env.Project().Signals(), port))
        {
            ConsoleLog.WriteSuccess(skip);
        }
        else
        {
            ConsoleLog.WriteFailed();
            return false;
        }

        ConsoleLog.Write(ResourceStringLoader.LookupString(-833899396), ConsoleColor.White);
        if (skip || WriteSection(env, env.Project().RxGroups(), port))
        {
            ConsoleLog.WriteSuccess(skip);
        }
        else
        {
            ConsoleLog.WriteFailed();
            return false;
        }

        ConsoleLog.Write(ResourceStringLoader.LookupString(-833899357), ConsoleColor.White);
        // This call sends all zones and then all of their channels.
        if (skip || WriteSection(env, env.Project().Zones(), port))
        {
            ConsoleLog.WriteSuccess(skip);
        }
        else
        {
            ConsoleLog.WriteFailed();
            return false;
        }

        ConsoleLog.Write(ResourceStringLoader.LookupString(-833899376), ConsoleColor.White);
        if (skip || WriteSection(env, env.Project().ScanSettings(), port))
        {
            ConsoleLog.WriteSuccess(skip);
        }
        else
        {
            ConsoleLog.WriteFailed();
            return false;
        }

        ConsoleLog.Write(ResourceStringLoader.LookupString(-833899315), ConsoleColor.White);
        if (skip || WriteSection(env, env.Project().ScanLists(), port))
        {
            ConsoleLog.WriteSuccess(skip);
        }
        else
        {
            ConsoleLog.WriteFailed();
            return false;
        }

        ConsoleLog.Write(ResourceStringLoader.LookupString(-833898694), ConsoleColor.White);
        // The password stored in the project identity is written last, after all configuration
        // sections.
        if (skip || WritePassword(env.Project().Identity().GetPassword(), port))
        {
            ConsoleLog.WriteSuccess(skip);
        }
        else
        {
            ConsoleLog.WriteFailed();
            return false;
        }
        // The End byte closes the transfer, and the success message appears only if that send
        // succeeds; no reply is read. When it fails, false is returned and no message is shown.
        if (SendEndCommand(port))
        {
            ConsoleLog.WriteDone();
            ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5632));
            return true;
        }
        return false;
    }
    #endregion
    #endregion

    #region 文件 File
    /// <summary>
    /// 将文件内容分块（每块最多256字节）写入设备。
    /// </summary>
    /// <param name="form">当前窗体。</param>
    /// <param name="bytes">文件内容。</param>
    /// <param name="port">[端口]。</param>
    /// <param name="bgw">后台任务。</param>
    /// <returns>是否写入成功。</returns>
    internal static bool UploadFirmwareImage(Form form, byte[] bytes, IRadioLink port, BackgroundWorker bgw)
    {
        // First the total length is sent, converted by ByteConverter into a 4-byte buffer and
        // encrypted, and the device must acknowledge it before any data is sent.
        byte[] lenBytes = new byte[4];
        byte[] bLength = ByteConverter.Convert(bytes.Length);
        bLength.CopyTo(lenBytes, 0);
        if (SendBytes(port, lenBytes, true) && ReadAck(port))
        {
            int pos = 0;
            while (pos < bytes.Length)
            {
                int len;
                // Chunks are 256 bytes, except the last one. For example, a 600-byte file gives
                // chunks of 256, 256 and 88 bytes.
                if (bytes.Length - pos < 256)
                {
                    len = bytes.Length - pos;
                }
                else
                {
                    len = 256;
                }
                // Each chunk is sent as its length, converted from a short into the first two
                // bytes, followed by the data.
                lenBytes = new byte[len + 2];
                bLength = ByteConverter.Convert((short)len);
                bLength.CopyTo(lenBytes, 0);

                Array.Copy(bytes, pos, lenBytes, 2, len);
                // Every chunk must be acknowledged. The first one that is not makes the method
                // return false without sending End.
                if (SendBytes(port, lenBytes, true) && ReadAck(port))
                {
                    pos += len;
                    // Progress is reported in whole percent of bytes sent: 42, 85 and 100 for the
                    // 600-byte example.
                    bgw.ReportProgress(pos * 100 / bytes.Length);
                }
                else
                {
                    return false;
                }
            }
            // An empty file skips the loop, so only the length and End are sent, and it still
            // succeeds.
            SendEndCommand(port);
            ErrorReporter.ShowMessage(form, DeviceFinder.GetText(5632));
            return true;
        }
        return false;
    }

    /// <summary>
    /// 将字节分块（每块最多1008字节）写入设备。
    /// </summary>
    /// <param name="bytes">需要发送的字节</param>
    /// <param name="index">起始位置</param>
    /// <param name="port">端口</param>
    /// <param name="bgw">进度条对象</param>
    /// <param name="prevSize"> 已经发送的字节数</param>
    /// <param name="fileSize">文件总字节数</param>
    /// <param name="isFirst">是否是第一次发送</param>
    /// <returns>是否写入成功。</returns>
    internal static bool UploadBlocks(byte[] bytes, int index, IRadioLink port, BackgroundWorker bgw, long prevSize, long fileSize, bool isFirst)
    {
        // Sends one portion of a larger file in chunks of up to 1008 bytes. prevSize and fileSize
        // place this portion's progress within the whole file.
        const int maxBlockLength = 1008;
        bool firstBlock = true;
        // This value sets the timeout for the first chunk's acknowledgement: 30 for each full 4096
        // bytes. For example, 200000 bytes gives 48 × 30 = 1440.
        int timex = bytes.Length / 4096 * 30;
        int cnt = 0;
        // The first portion always gets 8 seconds.
        if (isFirst)
        {
            cnt = 8;
        }
        else if (timex == 0)
        {
            cnt = 1;
        }
        else
        {
            // Otherwise the seconds are the value divided by 1000, rounded up. 1440 gives 2, and
            // 720 (100000 bytes) gives 1. A portion under 4096 bytes falls into the branch above
            // and gets 1.
            cnt = timex / 1000;
            int ins = timex % 1000;
            if (ins != 0)
            {
                cnt++;
            }
        }

        byte[] lenBytes = new byte[4];
        byte[] bLength = ByteConverter.Convert(bytes.Length);
        bLength.CopyTo(lenBytes, 0);
        // The portion's length is sent first, encrypted, and must be acknowledged.
        bool r = SendBytes(port, lenBytes, true);
        if (r && ReadAck(port))
        {
            int pos = 0;
            while (pos < bytes.Length)
            {
                bool end = false;
                int len;
                // The last chunk takes whatever remains. For example, 2500 bytes give chunks of
                // 1008, 1008 and 484.
                if (bytes.Length - pos < maxBlockLength)
                {
                    len = bytes.Length - pos;
                }
                else
                {
                    len = maxBlockLength;
                }
                // Each chunk is a length converted from a short in the first two bytes, followed
                // by the data, as in UploadFirmwareImage.
                lenBytes = new byte[len + 2];
                bLength = ByteConverter.Convert((short)len);
                bLength.CopyTo(lenBytes, 0);

                Array.Copy(bytes, pos, lenBytes, 2, len);
                r = SendBytes(port, lenBytes, true);
                if (r)
                {
                    // Only the first chunk is allowed the longer wait. WaitForAck polls twice per
                    // second for cnt seconds, and reports the remaining count as progress while it
                    // waits.
                    if (firstBlock)
                    {
                        firstBlock = false;
                        bgw.ReportProgress(255, ResourceStringLoader.LookupString(-833901722));
                        end = WaitForAck(port, cnt, bgw);
                    }
                    else
                    {
                        // Later chunks take a single one-byte read.
                        end = ReadAck(port);
                    }
                }
                bgw.ReportProgress(255, ResourceStringLoader.LookupString(-833898721));

                if (end)
                {
                    pos += len;
                    int progressPercentage;
                    if (fileSize == prevSize)
                    {
                        // When fileSize equals prevSize, the percentage counts only this portion's
                        // bytes against fileSize.
                        progressPercentage = (int)(100 * pos / fileSize);
                    }
                    else
                    {
                        // Otherwise the portion's share is added to the share already sent. For
                        // example, with fileSize 10000, prevSize 4000 and pos 1008, the result is
                        // 10 + 40 = 50.
                        progressPercentage = (int)(100 * pos / fileSize + 100L * prevSize / fileSize);
                    }

                    bgw.ReportProgress(progressPercentage, ResourceStringLoader.LookupString(-833898721));
                }
                else
                {
                    // A failed send or a missing acknowledgement sends End and ends the whole
                    // transfer.
                    SendEndCommand(port);
                    return false;
                }
            }
            int progress;
            if (fileSize == prevSize)
            {
                progress = 100;
            }
            else
            {
                // Final progress for this portion. For example, 3000 bytes with prevSize 4000 and
                // fileSize 10000 give 70.
                progress = (int)(100L * (bytes.Length + prevSize) / fileSize);
            }

            bgw.ReportProgress(progress, ResourceStringLoader.LookupString(-833898721));
            return true;
        }

        // Reached when the length send failed or was not acknowledged. ReadNak makes a fresh
        // one-byte read after the byte ReadAck already took. Only when that next byte is Nak is
        // End sent.
        if (r && ReadNak(port))
        {
            SendEndCommand(port);
            return false;
        }

        return false;
    }
    #endregion
}
