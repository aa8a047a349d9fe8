/// <summary>
/// Which general settings the XML project file carries. Every one is carried, so an export
/// followed by an import keeps them all.
/// </summary>
public class ChannelCapabilities
{
    public bool ConfigPassSupported { get { return true; } }
    public bool InitSignalTypeSupported { get { return true; } }
    public bool DhcpSupported { get { return true; } }
    public bool DeviceNameSupported { get { return true; } }
    public bool DnsSupported { get { return true; } }
    public bool DnsAddressEnableSupported { get { return true; } }
    public bool AllEnableSupported { get { return true; } }
    public bool LimitFlowSupported { get { return true; } }
    public bool LimitFlowCountSupported { get { return true; } }
    public bool DnsModeSupported { get { return true; } }
    public bool LimitFlowLoseTimeSupported { get { return true; } }
    public bool NetTimeoutSupported { get { return true; } }
    public bool ServerPortSupported { get { return true; } }
    public bool NetWorkTimeOutSupported { get { return true; } }
    public bool ProductPasswordSupported { get { return true; } }
    public bool ServerAddressSupported { get { return true; } }
    public bool SendInfoTimeSupported { get { return true; } }
    public bool ServerEnableSupported { get { return true; } }
    public bool LimitFlowRunTimeSupported { get { return true; } }
    public bool SyncIntervalSupported { get { return true; } }
    public bool DnsAddressSupported { get { return true; } }
    public bool ConfigPassLevelSupported { get { return true; } }
    public bool AutoAcquireDnsSupported { get { return true; } }
    public bool ComTimeOutSupported { get { return true; } }
    public bool ExtendedSupported { get { return true; } }
    public bool ComTimeoutEnableSupported { get { return true; } }
    public bool InitSignalTypeEnableSupported { get { return true; } }
    public bool TouchScreenSupported { get { return true; } }
    public bool TouchScreenModeSupported { get { return true; } }
    public bool TouchScreenTimeoutSupported { get { return true; } }
    public bool AutoAcquireDnsEnableSupported { get { return true; } }
    public bool SendDataTimeSupported { get { return true; } }
}

/// <summary>
/// Which button settings the XML project file carries: all of them.
/// </summary>
public class ProfileOptions
{
    public bool IncludesNumber() { return true; }
    public bool HasAuxLevels() { return true; }
    public bool IncludesLevelList() { return true; }
}

/// <summary>
/// Which levels of the button settings the XML project file carries, each with its second value:
/// all of them.
/// </summary>
public class FieldSchema
{
    public sealed class Field
    {
        public bool IncludesPrimary() { return true; }
        public bool IncludesSecondary() { return true; }
    }

    private readonly Field field = new Field();

    public Field MainLevelField() { return this.field; }
    public Field LevelField0() { return this.field; }
    public Field LevelField1() { return this.field; }
    public Field LevelField2() { return this.field; }
    public Field LevelField3() { return this.field; }
    public Field LevelField4() { return this.field; }
    public Field AuxLevelField() { return this.field; }
    public Field AuxLevelField0() { return this.field; }
    public Field AuxLevelField1() { return this.field; }
    public Field AuxLevelField2() { return this.field; }
}

/// <summary>
/// Which menu settings the XML project file carries: every group and every flag.
/// </summary>
public class ToggleFeatures
{
    public bool HasModeValue() { return true; }
    public bool HasModeSwitch() { return true; }
    public bool HasGroup1() { return true; }
    public bool HasGroup2() { return true; }
    public bool HasGroup3() { return true; }
    public bool HasGroup4() { return true; }
    public bool HasFlag01() { return true; }
    public bool HasFlag02() { return true; }
    public bool HasFlag03() { return true; }
    public bool HasFlag04() { return true; }
    public bool HasFlag05() { return true; }
    public bool HasFlag06() { return true; }
    public bool HasFlag07() { return true; }
    public bool HasFlag08() { return true; }
    public bool HasFlag09() { return true; }
    public bool HasFlag10() { return true; }
    public bool HasFlag11() { return true; }
    public bool HasFlag12() { return true; }
    public bool HasFlag13() { return true; }
    public bool HasFlag14() { return true; }
    public bool HasFlag15() { return true; }
    public bool HasFlag16() { return true; }
    public bool HasFlag17() { return true; }
    public bool HasFlag18() { return true; }
    public bool HasFlag19() { return true; }
    public bool HasFlag20() { return true; }
    public bool HasFlag21() { return true; }
    public bool HasFlag22() { return true; }
    public bool HasFlag23() { return true; }
    public bool HasFlag24() { return true; }
}

/// <summary>
/// The GPS settings' level rules; their reader and writer ask nothing of them.
/// </summary>
public class LevelSettings
{
}

/// <summary>
/// The short messages' schema; their reader asks nothing of it.
/// </summary>
public class TextSchema
{
}

/// <summary>
/// The zones' context; their reader asks nothing of it.
/// </summary>
public class ChannelContext
{
}

/// <summary>
/// Which signaling-system switches the XML project file carries: all four.
/// </summary>
public class BoolOptions
{
    public bool IsReadOnly() { return true; }
    public bool IsDisposed() { return true; }
    public bool IsSealed() { return true; }
    public bool IsTemporary() { return true; }
}

/// <summary>
/// Which values of the digital red alert entries the XML project file carries: all of them.
/// </summary>
public class EntryReader
{
    public bool HasPriority() { return true; }
    public bool HasLabel() { return true; }
    public bool HasIcon() { return true; }
    public bool HasCapacity() { return true; }
    public bool HasRetries() { return true; }
    public bool HasOffset() { return true; }
    public bool HasThreshold() { return true; }
    public bool HasTimeout() { return true; }
}

/// <summary>
/// Which scan settings the XML project file carries: both.
/// </summary>
public class ItemSet
{
    public bool HasLimit() { return true; }
    public bool HasEnabled() { return true; }
}
