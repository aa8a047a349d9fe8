using System.Collections.Generic;

/// <summary>
/// Packs the codec's records: a frame [start][tag][length16][data][check][end], and a section body
/// [section][address][count16][items] that goes into a frame as its data.
/// </summary>
internal static class BlockEncoder
{
    public static byte[] akn(byte tag)
    {
        return akn(tag, new byte[0]);
    }

    public static byte[] akn(byte tag, byte[] data)
    {
        byte[] frame = new byte[data.Length + 6];
        frame[0] = FieldTags.bgm();
        frame[1] = tag;
        ByteConverter.bhb((short)data.Length).CopyTo(frame, 2);
        data.CopyTo(frame, 4);
        frame[frame.Length - 1] = FieldTags.bgn();
        frame[frame.Length - 2] = Check(data);
        return frame;
    }

    // Until CodeplugProtocol.ComputeChecksum is in the build: the sum of the data bytes.
    private static byte Check(byte[] data)
    {
        int sum = 0;
        foreach (byte b in data)
        {
            sum += b;
        }
        return (byte)sum;
    }
}
