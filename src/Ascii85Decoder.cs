/*
 * Decodes an Ascii85 string into bytes: each run of five characters from '!' to 'u' is read as
 * base-85 digits into a 32-bit sum, which Write emits big-endian.
 */
using System;
using System.Linq;

internal static class Ascii85Decoder
{
    /// <summary>
    /// Powers of 85 from 85^4 down to 1; index i weights the i-th character of a group.
    /// </summary>
    private static readonly UInt32[] base85Table = new UInt32[]
    {
        52200625U, 614125U, 7225U, 85U, 1U
    };

    public static Byte[] DecodeAscii85(String s)
    {
        if (s == null)
        {
            throw new System.Exception();
        }
        using (var output = new System.IO.MemoryStream(s.Length * 4 / 5))
        {
            var i = 0;
            var sum = 0U;
            foreach (var c in s)
            {
                // 'z' counts only at a group start, where sum is 0, so it writes four zero bytes.
                if (c == 'z' && i == 0)
                {
                    Write(output, sum, 0);
                    continue;
                }
                if (!('!' <= c && c <= 'u'))
                {
                    throw new System.Exception();
                }
                // checked makes a group above 0xFFFFFFFF throw OverflowException instead of
                // wrapping.
                sum = checked(sum + base85Table[i] * (uint)(c - '!'));
                i++;
                if (i == 5)
                {
                    Write(output, sum, 0);
                    i = 0; sum = 0;
                }
            }
            if (i == 1)
            {
                throw new System.Exception();
            }
            // A short group of i characters is padded with 'u' (digit 84) and yields i-1 bytes;
            // for 3 characters remain is 2, so Write keeps only the top two bytes.
            if (i > 1)
            {
                for (var x = i; x < 5; x++)
                {
                    sum = checked(sum + base85Table[x] * ('u' - '!'));
                }
                Write(output, sum, 5 - i);
            }
            return output.ToArray();
        }
    }

    private static void Write(System.IO.Stream output, UInt32 sum, Int32 remain)
    {
        output.WriteByte((Byte)(sum >> 24));
        if (remain == 3) return;
        output.WriteByte((Byte)((sum >> 16) & 0xff));
        if (remain == 2) return;
        output.WriteByte((Byte)((sum >> 8) & 0xff));
        if (remain == 1) return;
        output.WriteByte((Byte)((sum) & 0xff));
    }
}
