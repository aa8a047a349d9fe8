/// <summary>
/// A channel of a zone. Issue 6 (the channel editor) owns this type and gives it its members.
/// </summary>
public sealed class ChannelEntry
{
    /// <summary>
    /// The code a new scan list starts with.
    /// </summary>
    public static int cwq()
    {
        return 0;
    }
}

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
