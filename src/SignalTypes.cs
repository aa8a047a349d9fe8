/// <summary>
/// A channel's mode. The editor's mode list and its index cast rely on this order.
/// </summary>
public enum SignalTypes
{
    Digital,
    Analog,
    DigitalCompAnalog,
    AnalogCompDigital
}

public enum CallTypes
{
    None,
    Private,
    Group,
    All,
    Dispatch,
    PC,
    Repeater
}

public enum SubAudioChipType
{
    Default
}
