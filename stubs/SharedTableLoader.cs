// Stand-in for the hidden-code table behind the licence checks (the maker's shared table, loaded
// from a resource this source does not have). Nothing is decoded and no key is made: the resource
// is empty, loading it does nothing, and every check the table is asked for is refused (false).
using System.IO;

internal sealed class SharedTableLoader
{
    private static readonly SharedTableLoader table = new SharedTableLoader();

    public static SharedTableLoader GetSharedTable()
    {
        return table;
    }

    public static Stream OpenResourceStream()
    {
        return Stream.Null;
    }

    public void dil(Stream resource, string key, object[] args)
    {
    }

    public object cha(Stream resource, string key, object[] args)
    {
        return false;
    }
}
