// Stand-in for the program's hidden string table. The real table is encoded in the build that
// this source came from and is not decoded here: every id returns a placeholder made from its
// number ("S" and the digits), which is a valid XML name, file-name part, short header and format
// string without holes. Only the three ids whose callers cannot run on that form get the plainest
// value of the form the caller needs, carrying no text: the AES IV gets Base64 of 16 zero bytes,
// the number format string gets the empty string (the default format), and the path separator
// gets the platform's directory separator.
internal static class ResourceStringLoader
{
    public static string LookupString(int id)
    {
        switch (id)
        {
            case -833902373: return System.Convert.ToBase64String(new byte[16]); // decoded as the AES IV
            case -833882577: return string.Empty; // used as a number format string
            case -833901410: return System.IO.Path.DirectorySeparatorChar.ToString(); // used as the path separator
        }
        return "S" + (-(long)id).ToString();
    }
}
