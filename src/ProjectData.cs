using System.Collections.Generic;

/// <summary>
/// The data of a project: its identity and its sections, each written to the radio and to the
/// project file as records at its own address.
/// </summary>
public sealed class ProjectData
{
    private DeviceIdentity identity;
    private ChannelSettingsWriter generalSettings;
    private DeviceSettings buttonSettings;
    private TextCatalog shortMessages;
    private ToggleSettings menuSettings;
    private SpeedSettings gpsSettings;
    private ItemCatalog signalingSystem;
    private SignalRepository signals;
    private ModuleCollection rxGroups;
    private ChannelCollection zones;
    private ItemRegistry scanSettings;
    private ScanListCollection scanLists;
    private LegacyFeatureFlags features;
    private DefaultFeatures digitalRules = new DefaultFeatures();
    private FeatureFlagsBase analogRules = new FeatureFlagsBase();
    private MixedRules mixedRules = new MixedRules();
    private CapabilityFlags capabilities = new CapabilityFlags();
    private List<OptionItem> options = new List<OptionItem>();

    /// <summary>
    /// Every section starts at its defaults; a new project also gets one zone of default channels.
    /// </summary>
    public ProjectData(DeviceIdentity identity, bool isNew)
    {
        this.identity = identity;
        this.generalSettings = new ChannelSettingsWriter();
        this.buttonSettings = new DeviceSettings();
        this.shortMessages = new TextCatalog();
        this.menuSettings = new ToggleSettings();
        this.gpsSettings = new SpeedSettings();
        this.signalingSystem = new ItemCatalog();
        this.signals = new SignalRepository();
        this.rxGroups = new ModuleCollection();
        this.zones = new ChannelCollection();
        this.scanSettings = new ItemRegistry();
        this.scanLists = new ScanListCollection();
        this.features = new LegacyFeatureFlags();
        if (isNew)
        {
            this.zones.Add(Channel.CreateDefault(1, this.ChannelCount()));
        }
    }

    public DeviceIdentity Identity()
    {
        return this.identity;
    }

    public void SetIdentity(DeviceIdentity value)
    {
        this.identity = value;
    }

    /// <summary>
    /// The number of channels a zone holds.
    /// </summary>
    public int ChannelCount()
    {
        return 16;
    }

    /// <summary>
    /// The rules the channel editor and the channel records follow for the model, per mode.
    /// </summary>
    public DefaultFeatures GetDigitalRules() { return this.digitalRules; }
    public FeatureFlagsBase GetAnalogRules() { return this.analogRules; }
    public MixedRules GetMixedRules() { return this.mixedRules; }
    public CapabilityFlags Capabilities() { return this.capabilities; }
    public List<OptionItem> Options() { return this.options; }

    public ChannelSettingsWriter GeneralSettings() { return this.generalSettings; }
    public DeviceSettings ButtonSettings() { return this.buttonSettings; }
    public TextCatalog ShortMessages() { return this.shortMessages; }
    public ToggleSettings MenuSettings() { return this.menuSettings; }
    public SpeedSettings GpsSettings() { return this.gpsSettings; }
    public ItemCatalog SignalingSystem() { return this.signalingSystem; }
    public SignalRepository Signals() { return this.signals; }
    public ModuleCollection RxGroups() { return this.rxGroups; }
    public ChannelCollection Zones() { return this.zones; }
    public ItemRegistry ScanSettings() { return this.scanSettings; }
    public ScanListCollection ScanLists() { return this.scanLists; }
    public LegacyFeatureFlags Features() { return this.features; }

    public byte GeneralSettingsAddress() { return (byte)ConfigSection.GeneralSettings; }
    public byte ButtonSettingsAddress() { return (byte)ConfigSection.ButtonSettings; }
    public byte ShortMessageAddress() { return (byte)ConfigSection.ShortMessage; }
    public byte MenuSettingsAddress() { return (byte)ConfigSection.MenuSettings; }
    public byte GpsSettingsAddress() { return (byte)ConfigSection.GPSSettings; }
    public byte SignalingSystemAddress() { return (byte)ConfigSection.SignalingSystem; }
    public byte MdcAddress() { return (byte)ConfigSection.MDC; }
    public byte DigitalRedAlertAddress() { return (byte)ConfigSection.DigitalRedAlert; }
    public byte AnalogAddressAddress() { return (byte)ConfigSection.AnalogAddress; }
    public byte DigitalAddressAddress() { return (byte)ConfigSection.DigitalAddress; }
    public byte RxGroupAddress() { return (byte)ConfigSection.RxGroup; }
    public byte ZoneAddress() { return (byte)ConfigSection.Zone; }
    public byte ChannelAddress() { return (byte)ConfigSection.Channel; }
    public byte ScanSettingsAddress() { return (byte)ConfigSection.ScanSettings; }
    public byte ScanAddress() { return (byte)ConfigSection.Scan; }

    /// <summary>
    /// A working copy for a read from the radio in the given band; Commit takes it over once the
    /// read is complete.
    /// </summary>
    public SaveOptions CreateSaveOptions(Dimensions range)
    {
        ConfigDocument document = ConfigDocument.Create(this.identity.GetBackend(), range, false);
        return new SaveOptions(document, document.Project().Identity());
    }

    /// <summary>
    /// Takes over the sections read into the options' document and the options' identity.
    /// </summary>
    public bool Commit(SaveOptions options)
    {
        this.TryApply(options.Document().Project());
        this.identity = options.Identity();
        return true;
    }

    /// <summary>
    /// Takes over every section of source; with no source there is nothing to take over.
    /// </summary>
    public bool TryApply(ProjectData source)
    {
        if (source == null)
        {
            return true;
        }
        this.generalSettings = source.generalSettings;
        this.buttonSettings = source.buttonSettings;
        this.shortMessages = source.shortMessages;
        this.menuSettings = source.menuSettings;
        this.gpsSettings = source.gpsSettings;
        this.signalingSystem = source.signalingSystem;
        this.signals = source.signals;
        this.rxGroups = source.rxGroups;
        this.zones = source.zones;
        this.scanSettings = source.scanSettings;
        this.scanLists = source.scanLists;
        return true;
    }
}
