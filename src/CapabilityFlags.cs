/// <summary>
/// Sealed set of three capability checks, each of which always returns true.
/// </summary>
public sealed class CapabilityFlags
{
    public bool HasCapability1()
    {
        return true;
    }
    public bool HasCapability2()
    {
        return true;
    }
    public bool HasCapability3()
    {
        return true;
    }
}
