/*
 * Holds the plain records that a project's sections keep in lists: short messages, MDC items,
 * digital red alert entries, addresses, receive groups, listed choices and zones. Each record has
 * an integer ID. The collections in DocumentSections.cs look records up by that ID with List.Find,
 * so the first record with a given ID wins. Most of these types give ID 0 the meaning "none"
 * through a static NoneId method. A zone (Channel) owns a live list of ChannelEntry objects, and
 * CreateDefault fills that list with numbered default channels.
 */
using System.Collections.Generic;

/// <summary>
/// TextCatalog.GetEntry returns the first message whose ID matches, or null if none does. Text is
/// stored as given and may be null.
/// </summary>
public sealed class ShortMessageEntry
{
    public int ID { get; set; }
    public string Text { get; set; }
}

/// <summary>
/// An MDC item of the signaling system.
/// </summary>
public sealed class CatalogItem
{
    /// <summary>
    /// Plain storage with no range checks: every number starts at 0 and the amount starts at 0M
    /// until a setter runs.
    /// </summary>
    private int priority;
    private int slot;
    private int type;
    private int color;
    private decimal amount;
    private int group;
    private int count;
    private int retries;
    private int offset;
    private int threshold;
    private int channel;
    private int mode;
    private int level;
    private int timeout;

    /// <summary>
    /// ItemCatalog.FindItem matches on this ID. Two items with the same ID can both be added, and
    /// only the earlier one is found.
    /// </summary>
    public int ID { get; set; }
    public string Name { get; set; }

    /// <summary>
    /// The ID that stands for no item.
    /// </summary>
    public static int NoneId()
    {
        // A ChannelEntry's mdcId and secondMdcId both reset to 0, so a reset channel points at no
        // MDC item.
        return 0;
    }

    public int GetPriority() { return this.priority; }
    public void SetPriority(int value) { this.priority = value; }
    public int GetSlot() { return this.slot; }
    public void SetSlot(int value) { this.slot = value; }
    public int GetItemType() { return this.type; }
    public void SetItemType(int value) { this.type = value; }
    public int GetColor() { return this.color; }
    public void SetColor(int value) { this.color = value; }
    public decimal GetAmount() { return this.amount; }
    public void SetAmount(decimal value) { this.amount = value; }
    public int GetGroup() { return this.group; }
    public void SetGroup(int value) { this.group = value; }
    public int GetRetries() { return this.retries; }
    public void SetRetries(int value) { this.retries = value; }
    public int GetCount() { return this.count; }
    public void SetCount(int value) { this.count = value; }
    public int GetOffset() { return this.offset; }
    public void SetOffset(int value) { this.offset = value; }
    public int GetThreshold() { return this.threshold; }
    public void SetThreshold(int value) { this.threshold = value; }
    public int GetChannel() { return this.channel; }
    public void SetChannel(int value) { this.channel = value; }
    public int GetMode() { return this.mode; }
    public void SetMode(int value) { this.mode = value; }
    public int GetLevel() { return this.level; }
    public void SetLevel(int value) { this.level = value; }
    public int GetTimeout() { return this.timeout; }
    public void SetTimeout(int value) { this.timeout = value; }
}

/// <summary>
/// A digital red alert entry of the signaling system.
/// </summary>
public sealed class NamedEntry
{
    private int priority;
    private int capacity;
    private int retries;
    private int offset;
    private int threshold;
    private int timeout;

    public int ID { get; set; }
    public string Name { get; set; }

    /// <summary>
    /// The ID that stands for no entry.
    /// </summary>
    public static int NoneId()
    {
        // Equal to the 0 that ChannelEntry.ChangeToDefualt gives redAlertId, so a reset channel
        // names no red alert entry.
        return 0;
    }

    public int GetPriority() { return this.priority; }
    public void SetPriority(int value) { this.priority = value; }
    public int GetCapacity() { return this.capacity; }
    public void SetCapacity(int value) { this.capacity = value; }
    public int GetRetries() { return this.retries; }
    public void SetRetries(int value) { this.retries = value; }
    public int GetOffset() { return this.offset; }
    public void SetOffset(int value) { this.offset = value; }
    public int GetThreshold() { return this.threshold; }
    public void SetThreshold(int value) { this.threshold = value; }
    public int GetTimeout() { return this.timeout; }
    public void SetTimeout(int value) { this.timeout = value; }
}

/// <summary>
/// An analog or digital address.
/// </summary>
public sealed class AnalogAddressEntry
{
    /// <summary>
    /// SignalRepository.Add and Find choose their list by this value. Analog goes to the analog
    /// list, and every other value goes to the digital list.
    /// </summary>
    private SignalTypes signalType;
    private int dataUnit;
    private int dataType;
    private CallTypes callType;
    private int msduType;

    public int ID { get; set; }
    public string Name { get; set; }

    /// <summary>
    /// The ID that stands for no address.
    /// </summary>
    public static int NoneId()
    {
        // Matches the 0 default of ChannelEntry's digitalAddressId, so a reset channel uses no
        // digital address.
        return 0;
    }

    public SignalTypes GetSignalType() { return this.signalType; }
    public void SetSignalType(SignalTypes value) { this.signalType = value; }
    public int GetDataUnit() { return this.dataUnit; }
    public void SetDataUnit(int value) { this.dataUnit = value; }
    public int GetDataType() { return this.dataType; }
    public void SetDataType(int value) { this.dataType = value; }
    public CallTypes GetCallType() { return this.callType; }
    public void SetCallType(CallTypes value) { this.callType = value; }
    public int GetMsduType() { return this.msduType; }
    public void SetMsduType(int value) { this.msduType = value; }
}

/// <summary>
/// A receive group: its name and the IDs it holds.
/// </summary>
public sealed class CurveItem
{
    /// <summary>
    /// The IDs of the group's members, kept in the order added. AddValue does not reject
    /// duplicates. The indexer throws ArgumentOutOfRangeException for an index outside 0 to Count()
    /// - 1.
    /// </summary>
    private List<int> values = new List<int>();

    public int ID { get; set; }
    public string Name { get; set; }

    /// <summary>
    /// The ID that stands for no group.
    /// </summary>
    public static int NoneId()
    {
        // Matches ChannelEntry's receiveGroupId default of 0, so a reset channel belongs to no
        // receive group.
        return 0;
    }

    public void AddValue(int value) { this.values.Add(value); }
    public int Count() { return this.values.Count; }
    public int this[int index] { get { return this.values[index]; } }
}

/// <summary>
/// A choice listed with an ID and a name.
/// </summary>
public sealed class OptionItem
{
    /// <summary>
    /// ID and Name have private setters, so an OptionItem cannot change after this constructor
    /// runs.
    /// </summary>
    public OptionItem(int id, string name)
    {
        this.ID = id;
        this.Name = name;
    }

    public int ID { get; private set; }
    public string Name { get; private set; }

    /// <summary>
    /// The choice of none.
    /// </summary>
    public static OptionItem None()
    {
        // A new object on each call, whose name is the text "0" for ID 0. Two calls give equal
        // values but different references.
        return new OptionItem(0, "0");
    }

    /// <summary>
    /// The choice of the selected one.
    /// </summary>
    public static OptionItem Selected()
    {
        // ID 1 with name "1". Like None, it builds a fresh object each time.
        return new OptionItem(1, "1");
    }
}

/// <summary>
/// A zone: its name and its channels.
/// </summary>
public sealed class Channel
{
    /// <summary>
    /// GetEntries hands out this list itself, not a copy. Adding or removing through it changes the
    /// zone, and ChildDocument.ShowDocument lists whatever it holds.
    /// </summary>
    private List<ChannelEntry> entries = new List<ChannelEntry>();

    public int ID { get; set; }
    public string Name { get; set; }
    public bool Enabled { get; set; }

    public List<ChannelEntry> GetEntries() { return this.entries; }

    /// <summary>
    /// A zone of count channels at their defaults.
    /// </summary>
    public static Channel CreateDefault(int id, int count)
    {
        // For example, CreateDefault(2, 3) gives Name "Zone2", Enabled true and three channels
        // with ids 1, 2 and 3. Each of those channels is Digital with default values and a null
        // Tag. A count of 0 or less leaves the zone empty.
        Channel zone = new Channel();
        zone.ID = id;
        zone.Name = string.Format("Zone{0}", id);
        zone.Enabled = true;
        for (int i = 0; i < count; i++)
        {
            ChannelEntry entry = new ChannelEntry();
            // Ids count from 1 within each zone. A second default zone also starts at 1, and
            // ChannelCollection.FindEntry(1) then returns the channel from the earlier zone.
            entry.SetId(i + 1);
            zone.entries.Add(entry);
        }
        return zone;
    }
}
