/// <summary>
/// Base set of thirteen yes-or-no capability queries, each virtual and returning false here. A
/// subclass turns a capability on by overriding just that method. Any query it leaves alone keeps
/// answering false, so callers can ask any instance without checking its concrete type.
/// </summary>
public class BaseCapabilities
{
    public virtual bool IsCapability01()
    {
        return false;
    }
    public virtual bool IsCapability02()
    {
        return false;
    }
    public virtual bool IsCapability03()
    {
        return false;
    }
    public virtual bool HasEnabled()
    {
        return false;
    }
    public virtual bool HasLocked()
    {
        return false;
    }
    public virtual bool HasScanDelay()
    {
        return false;
    }
    public virtual bool IsCapability07()
    {
        return false;
    }
    public virtual bool IsCapability08()
    {
        return false;
    }
    public virtual bool IsCapability09()
    {
        return false;
    }
    public virtual bool HasLimit()
    {
        return false;
    }

    public virtual bool HasPauseMs()
    {
        return false;
    }
    public virtual bool HasRepeatCount()
    {
        return false;
    }
    public virtual bool HasMaxTotal()
    {
        return false;
    }
}
