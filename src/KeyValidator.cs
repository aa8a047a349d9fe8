using System;

/// <summary>Checks a radio's serial key: 32 hex digits, not all 00 and not all FF.</summary>
internal static class KeyValidator
{
    public static bool IsValid(string key)
    {
        if (key == null || key.Length != 32)
        {
            return false;
        }
        foreach (char c in key)
        {
            if (!Uri.IsHexDigit(c))
            {
                return false;
            }
        }
        return !CodeplugProtocol.IsBlankKey(key);
    }
}
