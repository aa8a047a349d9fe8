/// <summary>
/// Six virtual switches for menu, GPS, MDC, digital red alert, analog address and digital address,
/// each returning false until a subclass overrides it.
/// </summary>
public class LegacyFeatureFlags
{
    public virtual bool MenuEnabled()
    {
        return false;
    }
    public virtual bool GpsEnabled()
    {
        return false;
    }
    public virtual bool MdcEnabled()
    {
        return false;
    }
    public virtual bool DigitalRedAlertEnabled()
    {
        return false;
    }
    public virtual bool AnalogAddressEnabled()
    {
        return false;
    }
    public virtual bool DigitalAddressEnabled()
    {
        return false;
    }
}
