using System.Text;

/// <summary>Numbers to and from the codec's bytes (little-endian) and keys to hex text.</summary>
internal static class ByteConverter
{
    /// <summary>The 16-bit number at the index.</summary>
    public static int Convert(byte[] data, int index)
    {
        return data[index] | (data[index + 1] << 8);
    }

    public static byte[] Convert(int value)
    {
        return new byte[] { (byte)value, (byte)(value >> 8), (byte)(value >> 16), (byte)(value >> 24) };
    }

    public static byte[] Convert(short value)
    {
        return new byte[] { (byte)value, (byte)(value >> 8) };
    }

    /// <summary>A 16-byte key as 32 hex digits.</summary>
    public static string Convert(byte[] key)
    {
        StringBuilder sb = new StringBuilder(32);
        foreach (byte b in key)
        {
            sb.Append(b.ToString("X2"));
        }
        return sb.ToString();
    }
}
