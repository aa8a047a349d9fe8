/// <summary>
/// Every capability defaults to false; subclasses override only the ones that are true for them.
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
    public virtual bool IsCapability04()
    {
        return false;
    }
    public virtual bool IsCapability05()
    {
        return false;
    }
    public virtual bool IsCapability06()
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
    public virtual bool IsCapability10()
    {
        return false;
    }

    public virtual bool IsCapability21()
    {
        return false;
    }
    public virtual bool IsCapability22()
    {
        return false;
    }
    public virtual bool IsCapability23()
    {
        return false;
    }
}
