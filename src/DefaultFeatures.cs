/// <summary>
/// Every switch returns false here; a subclass turns a feature on by overriding only the switches
/// it needs.
/// </summary>
public class DefaultFeatures : FieldRules
{
    public virtual bool IsFeature01Enabled()
    {
        return false;
    }
    public virtual bool IsFeature02Enabled()
    {
        return false;
    }
    public virtual bool IsFeature03Enabled()
    {
        return false;
    }
    public virtual bool IsFeature04Enabled()
    {
        return false;
    }
    public virtual bool IsFeature05Enabled()
    {
        return false;
    }
    public virtual bool IsFeature06Enabled()
    {
        return false;
    }
    public virtual bool IsFeature07Enabled()
    {
        return false;
    }
    public virtual bool IsFeature08Enabled()
    {
        return false;
    }
    public virtual bool IsFeature09Enabled()
    {
        return false;
    }
    public virtual bool IsFeature10Enabled()
    {
        return false;
    }
    public virtual bool IsFeature11Enabled()
    {
        return false;
    }
    public virtual bool IsFeature12Enabled()
    {
        return false;
    }
    public virtual bool IsFeature13Enabled()
    {
        return false;
    }
    public virtual bool IsFeature14Enabled()
    {
        return false;
    }
    public virtual bool IsFeature15Enabled()
    {
        return false;
    }
    public virtual bool IsFeature16Enabled()
    {
        return false;
    }
    public virtual bool IsFeature17Enabled()
    {
        return false;
    }
    public virtual bool IsFeature18Enabled()
    {
        return false;
    }
    public virtual bool IsFeature19Enabled()
    {
        return false;
    }
    public virtual bool IsFeature20Enabled()
    {
        return false;
    }
}
