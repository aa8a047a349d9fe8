using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// A model's sub-audio tones: CTCSS frequencies (as "67.0") and DCS codes (as "D023N", or "D023I"
/// inverted). The tone boxes of the channel editor list ToneItems() and pass typed text through
/// NormalizeTone(string); NoTone stands for no tone.
/// </summary>
public abstract class TextHelper
{
    public static readonly string NoTone = "OFF";

    public abstract SubAudioChipType SubAudioChip { get; }

    public abstract bool NoneEnable { get; }

    public abstract bool InvertEnable { get; }

    public abstract bool CustomizeEnable { get; }

    public abstract string[] listCTCS { get; }

    public abstract string[] listDCS { get; }

    /// <summary>
    /// True when the text is a CTCSS frequency or a DCS code.
    /// </summary>
    public static bool IsTone(string text)
    {
        return ctcs(text) != null || dcs(text) != null;
    }

    /// <summary>
    /// True when the text carries no tone.
    /// </summary>
    public static bool IsNoTone(string text)
    {
        return string.IsNullOrWhiteSpace(text) || text.Trim().ToUpperInvariant() == NoTone;
    }

    /// <summary>
    /// The items of a tone list: no tone when the model offers it, then the model's frequencies and
    /// codes.
    /// </summary>
    public object[] ToneItems()
    {
        List<object> items = new List<object>();
        if (NoneEnable)
        {
            items.Add(NoTone);
        }
        if (listCTCS != null)
        {
            items.AddRange(listCTCS);
        }
        if (listDCS != null)
        {
            items.AddRange(listDCS);
        }
        return items.ToArray();
    }

    /// <summary>
    /// The typed text in its listed form; text that is no tone of this model gives NoTone.
    /// </summary>
    public string NormalizeTone(string text)
    {
        string tone = ctcs(text);
        string[] list = listCTCS;
        if (tone == null)
        {
            tone = dcs(text);
            list = listDCS;
            if (tone != null && tone.EndsWith("I") && !InvertEnable)
            {
                return NoTone;
            }
        }
        if (tone == null || (!CustomizeEnable && (list == null || System.Array.IndexOf(list, tone) < 0)))
        {
            return NoTone;
        }
        return tone;
    }

    private static string ctcs(string text)
    {
        decimal value;
        if (text == null || !decimal.TryParse(text.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out value) || value <= 0M)
        {
            return null;
        }
        return value.ToString("0.0", CultureInfo.CurrentCulture);
    }

    private static string dcs(string text)
    {
        int code;
        if (text == null)
        {
            return null;
        }
        text = text.Trim().ToUpperInvariant();
        if (text.Length < 3 || text[0] != 'D' || (!text.EndsWith("N") && !text.EndsWith("I")) || !int.TryParse(text.Substring(1, text.Length - 2), NumberStyles.None, CultureInfo.InvariantCulture, out code) || code > 777)
        {
            return null;
        }
        return "D" + code.ToString("000") + text.Substring(text.Length - 1);
    }
}
