using System.Collections.Generic;

/// <summary>
/// Packs the codec's records: a frame [start][tag][length16][data][check][end], and a section body
/// [section][address][count16][items] that goes into a frame as its data.
/// </summary>
internal static class BlockEncoder
{
    public static byte[] Pack(byte tag)
    {
        return Pack(tag, new byte[0]);
    }

    public static byte[] Pack(byte tag, byte[] data)
    {
        byte[] frame = new byte[data.Length + 6];
        frame[0] = FieldTags.RecordStart();
        frame[1] = tag;
        ByteConverter.Convert((short)data.Length).CopyTo(frame, 2);
        data.CopyTo(frame, 4);
        frame[frame.Length - 1] = FieldTags.RecordEnd();
        frame[frame.Length - 2] = CodeplugProtocol.ComputeChecksum(frame);
        return frame;
    }

    /// <summary>A section body that holds no item.</summary>
    public static byte[] Pack(ConfigSection section)
    {
        return Pack(section, 0, new byte[0], 0);
    }

    public static byte[] Pack(ConfigSection section, byte address, byte[] items, int count)
    {
        List<byte> body = new List<byte>(items.Length + 4);
        body.Add((byte)section);
        body.Add(address);
        body.AddRange(ByteConverter.Convert((short)count));
        body.AddRange(items);
        return body.ToArray();
    }
}
