
/// <summary>
/// A project document: the project data of one model in one band.
/// </summary>
public sealed class ConfigDocument
{
    private ProjectData project;

    private ConfigDocument(ProjectData project)
    {
        this.project = project;
    }

    /// <summary>
    /// A new document (isNew) holds the model's defaults and one zone of default channels; an
    /// opened or read one starts empty and is filled from its records.
    /// </summary>
    public static ConfigDocument Create(ModelDescriptor model, Dimensions range, bool isNew)
    {
        DeviceIdentity identity = new DeviceIdentity(model);
        identity.SetRange(range);
        identity.SetFallbackRange(range);
        return new ConfigDocument(new ProjectData(identity, isNew));
    }

    public ProjectData Project()
    {
        return this.project;
    }
}

/// <summary>
/// What a read from the radio fills: a working document and the identity to keep with it.
/// </summary>
public sealed class SaveOptions
{
    private ConfigDocument document;
    private DeviceIdentity identity;

    public SaveOptions(ConfigDocument document, DeviceIdentity identity)
    {
        this.document = document;
        this.identity = identity;
    }

    public ConfigDocument Document()
    {
        return this.document;
    }

    public DeviceIdentity Identity()
    {
        return this.identity;
    }

    public void SetIdentity(DeviceIdentity value)
    {
        this.identity = value;
    }
}

/// <summary>
/// The sections of a project as its records name them.
/// </summary>
public enum ConfigSection : byte
{
    IdentityInfo = 1,
    GeneralSettings,
    ButtonSettings,
    ShortMessage,
    MenuSettings,
    GPSSettings,
    SignalingSystem,
    MDC,
    DigitalRedAlert,
    AnalogAddress,
    DigitalAddress,
    RxGroup,
    Zone,
    Channel,
    ScanSettings,
    Scan,
    Password,
    DeviceInfo
}

public enum ConnectionMode
{
    PASSWORD,
    SETPASSWORD
}
