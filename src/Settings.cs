/*
 * Keeps the serial link parameters, the last model and band choice and the frequency offset
 * between runs through ApplicationSettingsBase. Each property reads and writes the base indexer
 * under its own name. A value never stored falls back to its DefaultSettingValue text, converted
 * to the property's type. Values set at run time persist only once Save is called.
 */
using System.Configuration;
using System.IO.Ports;

/// <summary>The program's user settings: the serial link, the last model chosen and the frequency offset.</summary>
internal sealed class Settings : ApplicationSettingsBase
{
    /// <summary>
    /// One shared, synchronized instance, so reads and writes from different threads go through the
    /// base class's lock.
    /// </summary>
    public static Settings Default { get; } = (Settings)Synchronized(new Settings());

    [UserScopedSetting, DefaultSettingValue("COM1")]
    public string PortName { get { return (string)this["PortName"]; } set { this["PortName"] = value; } }

    [UserScopedSetting, DefaultSettingValue("9600")]
    public int BaudRate { get { return (int)this["BaudRate"]; } set { this["BaudRate"] = value; } }

    /// <summary>
    /// The text None is parsed as an enum member name, giving Parity.None; StopBits below does the
    /// same with One.
    /// </summary>
    [UserScopedSetting, DefaultSettingValue("None")]
    public Parity Parity { get { return (Parity)this["Parity"]; } set { this["Parity"] = value; } }

    [UserScopedSetting, DefaultSettingValue("8")]
    public int DataBits { get { return (int)this["DataBits"]; } set { this["DataBits"] = value; } }

    [UserScopedSetting, DefaultSettingValue("One")]
    public StopBits StopBits { get { return (StopBits)this["StopBits"]; } set { this["StopBits"] = value; } }

    [UserScopedSetting, DefaultSettingValue("1000")]
    public int Timeout { get { return (int)this["Timeout"]; } set { this["Timeout"] = value; } }

    [UserScopedSetting, DefaultSettingValue("False")]
    public bool Compatible { get { return (bool)this["Compatible"]; } set { this["Compatible"] = value; } }

    [UserScopedSetting, DefaultSettingValue("0")]
    public int LastModel { get { return (int)this["LastModel"]; } set { this["LastModel"] = value; } }

    [UserScopedSetting, DefaultSettingValue("0")]
    public int LastRange { get { return (int)this["LastRange"]; } set { this["LastRange"] = value; } }

    [UserScopedSetting, DefaultSettingValue("0")]
    public decimal FrequencyOffset { get { return (decimal)this["FrequencyOffset"]; } set { this["FrequencyOffset"] = value; } }
}
