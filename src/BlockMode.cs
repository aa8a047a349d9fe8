/// <summary>
/// Batch mode: a list section goes as records of several items each (at most the batch limit of
/// its section) instead of one record an item.
/// </summary>
internal static class BlockMode
{
    public static bool ajm = true;

    public static readonly Limits ajn = new Limits();

    internal sealed class Limits
    {
        /// <summary>Digital red alert entries a record.</summary>
        public readonly int ajp = 16;

        /// <summary>Digital addresses a record.</summary>
        public readonly int ajq = 16;

        /// <summary>Receive groups a record.</summary>
        public readonly int ajr = 16;

        /// <summary>Zones a record.</summary>
        public readonly int ajs = 16;

        /// <summary>Channels a record.</summary>
        public readonly int ajt = 16;

        /// <summary>Scan lists a record.</summary>
        public readonly int aju = 16;
    }
}
