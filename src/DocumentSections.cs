using System.Collections.Generic;

/// <summary>
/// The general settings of a project.
/// </summary>
public sealed class ChannelSettingsWriter
{
    public bool ConfigPassEnable { get; set; }
    public int InitSignalType { get; set; }
    public int DhcpMode { get; set; }
    public string DeviceName { get; set; } = string.Empty;
    public bool DnsEnable { get; set; }
    public bool DnsAddressEnable { get; set; }
    public bool SyncEnable { get; set; }
    public bool LimitFlowEnable { get; set; }
    public int LimitFlowCount { get; set; }
    public int DnsMode { get; set; }
    public int LimitFlowLoseTime { get; set; }
    public bool NetTimeoutEnable { get; set; }
    public int ServerPort { get; set; }
    public int NetWorkTimeOut { get; set; }
    public string ProductPassword { get; set; } = string.Empty;
    public string ServerAddress { get; set; } = string.Empty;
    public int SendInfoTime { get; set; }
    public bool ServerEnable { get; set; }
    public int LimitFlowRunTime { get; set; }
    public int SyncInterval { get; set; }
    public string DnsAddress { get; set; } = string.Empty;
    public int ConfigPassLevel { get; set; }
    public int AutoAcquireDns { get; set; }
    public int ComTimeOut { get; set; }
    public bool ComTimeoutEnable { get; set; }
    public bool InitSignalTypeEnable { get; set; }
    public bool TouchScreenEnable { get; set; }
    public int TouchScreenMode { get; set; }
    public int TouchScreenTimeout { get; set; }
    public bool AutoAcquireDnsEnable { get; set; }
    public int SendDataTime { get; set; }
}

/// <summary>
/// A value with an optional second one, as the button settings hold their levels.
/// </summary>
public sealed class LevelEntry
{
    private int primary;
    private int secondary;

    public int Primary() { return this.primary; }
    public void SetPrimary(int value) { this.primary = value; }
    public int Secondary() { return this.secondary; }
    public void SetSecondary(int value) { this.secondary = value; }

    // The one-touch call of a button-list item: its call, number and type.
    private int call;
    private int callNumber;
    private OneTouchCallTypes callType;

    public int Call() { return this.call; }
    public void SetCall(int value) { this.call = value; }
    public int CallNumber() { return this.callNumber; }
    public void SetCallNumber(int value) { this.callNumber = value; }
    public OneTouchCallTypes CallType() { return this.callType; }
    public void SetCallType(OneTouchCallTypes value) { this.callType = value; }
}

/// <summary>
/// The kind of a one-touch call, stored by number.
/// </summary>
public enum OneTouchCallTypes
{
}

/// <summary>
/// The button settings: a number, a main level with five more, and an auxiliary level with its
/// list.
/// </summary>
public sealed class DeviceSettings
{
    private int number;
    private LevelEntry mainLevel = new LevelEntry();
    private List<LevelEntry> levels = new List<LevelEntry>();
    private LevelEntry auxLevel = new LevelEntry();
    private List<LevelEntry> auxLevels = new List<LevelEntry>();

    public DeviceSettings()
    {
        for (int i = 0; i < 5; i++)
        {
            this.levels.Add(new LevelEntry());
            this.auxLevels.Add(new LevelEntry());
        }
    }

    public int Number() { return this.number; }
    public void SetNumber(int value) { this.number = value; }
    public LevelEntry MainLevel() { return this.mainLevel; }
    public List<LevelEntry> Levels() { return this.levels; }
    public LevelEntry AuxLevel() { return this.auxLevel; }
    public List<LevelEntry> AuxLevels() { return this.auxLevels; }
}

/// <summary>
/// The short messages of a project.
/// </summary>
public sealed class TextCatalog
{
    private List<ShortMessageEntry> entries = new List<ShortMessageEntry>();

    public List<ShortMessageEntry> Entries() { return this.entries; }

    public ShortMessageEntry GetEntry(int id)
    {
        return this.entries.Find(e => e.ID == id);
    }
}

/// <summary>
/// The GPS settings.
/// </summary>
public sealed class SpeedSettings
{
    private int level;
    private int step;
    private string text = string.Empty;
    private int lowLevel;
    private int highLevel;
    private int defaultLevel;

    public int Level() { return this.level; }
    public void SetLevel(int value) { this.level = value; }
    public int Step() { return this.step; }
    public void SetStep(int value) { this.step = value; }
    public string Text() { return this.text; }
    public void SetText(string value) { this.text = value; }
    public int LowLevel() { return this.lowLevel; }
    public void SetLowLevel(int value) { this.lowLevel = value; }
    public int HighLevel() { return this.highLevel; }
    public void SetHighLevel(int value) { this.highLevel = value; }
    public int DefaultLevel() { return this.defaultLevel; }
    public void SetDefaultLevel(int value) { this.defaultLevel = value; }
}

/// <summary>
/// The signaling system: its switches, the MDC items and the digital red alert entries.
/// </summary>
public sealed class ItemCatalog
{
    private bool readOnly;
    private bool disposed;
    private bool lockState;
    private int lockLevel;
    private List<CatalogItem> items = new List<CatalogItem>();
    private List<NamedEntry> entries = new List<NamedEntry>();

    public bool IsReadOnly() { return this.readOnly; }
    public void SetReadOnly(bool value) { this.readOnly = value; }
    public bool IsDisposed() { return this.disposed; }
    public void SetDisposed(bool value) { this.disposed = value; }
    public bool LockState() { return this.lockState; }
    public void SetLockState(bool value) { this.lockState = value; }
    public int LockLevel() { return this.lockLevel; }
    public void SetLockLevel(int value) { this.lockLevel = value; }

    public List<CatalogItem> MdcItems() { return this.items; }
    public List<NamedEntry> RedAlerts() { return this.entries; }

    public CatalogItem FindItem(int id) { return this.items.Find(e => e.ID == id); }
    public void Add(CatalogItem item) { this.items.Add(item); }
    public NamedEntry FindEntry(int id) { return this.entries.Find(e => e.ID == id); }
    public void Add(NamedEntry entry) { this.entries.Add(entry); }
}

/// <summary>
/// The analog and the digital addresses.
/// </summary>
public sealed class SignalRepository
{
    private List<AnalogAddressEntry> analog = new List<AnalogAddressEntry>();
    private List<AnalogAddressEntry> digital = new List<AnalogAddressEntry>();

    public List<AnalogAddressEntry> AnalogAddresses() { return this.analog; }
    public List<AnalogAddressEntry> DigitalAddresses() { return this.digital; }

    private List<AnalogAddressEntry> ListOf(SignalTypes type)
    {
        return type == SignalTypes.Analog ? this.analog : this.digital;
    }

    /// <summary>
    /// A new entry of the given kind and call type.
    /// </summary>
    public AnalogAddressEntry NewEntry(SignalTypes type, CallTypes callType)
    {
        AnalogAddressEntry entry = new AnalogAddressEntry();
        entry.SetSignalType(type);
        entry.SetCallType(callType);
        return entry;
    }

    public AnalogAddressEntry Find(SignalTypes type, int id)
    {
        return this.ListOf(type).Find(e => e.ID == id);
    }

    public void Add(AnalogAddressEntry entry)
    {
        this.ListOf(entry.GetSignalType()).Add(entry);
    }
}

/// <summary>
/// The receive groups.
/// </summary>
public sealed class ModuleCollection
{
    private List<CurveItem> items = new List<CurveItem>();

    public List<CurveItem> Items() { return this.items; }
    public CurveItem Find(int id) { return this.items.Find(e => e.ID == id); }
    public void Add(CurveItem item) { this.items.Add(item); }
}

/// <summary>
/// The zones of a project, each holding its channels.
/// </summary>
public sealed class ChannelCollection : IEnumerable<Channel>
{
    private List<Channel> zones = new List<Channel>();

    public Channel Find(int id) { return this.zones.Find(e => e.ID == id); }
    public void Add(Channel zone) { this.zones.Add(zone); }

    /// <summary>
    /// The channel with the ID in any zone, or null.
    /// </summary>
    public ChannelEntry FindEntry(int id)
    {
        foreach (Channel zone in this.zones)
        {
            ChannelEntry entry = zone.GetEntries().Find(e => e.GetId() == id);
            if (entry != null)
            {
                return entry;
            }
        }
        return null;
    }

    public IEnumerator<Channel> GetEnumerator()
    {
        return this.zones.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return this.GetEnumerator();
    }
}

/// <summary>
/// The scan settings.
/// </summary>
public sealed class ItemRegistry
{
    private int limit;
    private bool enabled;

    public int Limit() { return this.limit; }
    public void SetLimit(int value) { this.limit = value; }
    public bool Enabled() { return this.enabled; }
    public void SetEnabled(bool value) { this.enabled = value; }
}

/// <summary>
/// The scan lists.
/// </summary>
public sealed class ScanListCollection
{
    private List<DeviceProfile> lists = new List<DeviceProfile>();

    public List<DeviceProfile> Lists() { return this.lists; }

    /// <summary>
    /// The number of codes a scan list may hold.
    /// </summary>
    public int MaxCodes()
    {
        return 16;
    }

    /// <summary>
    /// Whether a scan list already has the name.
    /// </summary>
    public bool HasName(string name)
    {
        return this.lists.Exists(e => e.Name == name);
    }
}
