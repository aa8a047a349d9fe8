/// <summary>
/// Batch mode: a list section goes as records of several items each (at most the batch limit of
/// its section) instead of one record an item.
/// </summary>
internal static class BlockMode
{
    public static bool Batched = true;

    public static readonly Limits PerRecord = new Limits();

    internal sealed class Limits
    {
        /// <summary>Digital red alert entries a record.</summary>
        public readonly int DigitalRedAlerts = 16;

        /// <summary>Digital addresses a record.</summary>
        public readonly int DigitalAddresses = 16;

        /// <summary>Receive groups a record.</summary>
        public readonly int RxGroups = 16;

        /// <summary>Zones a record.</summary>
        public readonly int Zones = 16;

        /// <summary>Channels a record.</summary>
        public readonly int Channels = 16;

        /// <summary>Scan lists a record.</summary>
        public readonly int ScanLists = 16;
    }
}
