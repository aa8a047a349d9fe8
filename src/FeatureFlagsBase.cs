/// <summary>
/// Every flag defaults to false; a subclass turns on only the features it overrides.
/// </summary>
public class FeatureFlagsBase : FieldRules
{
    public virtual bool SupportsFeature1()
    {
        return false;
    }
    public virtual bool SupportsFeature2()
    {
        return false;
    }
    public virtual bool SupportsFeature3()
    {
        return false;
    }
    public virtual bool SupportsFeature4()
    {
        return false;
    }
    public virtual bool SupportsFeature5()
    {
        return false;
    }
    public virtual bool SupportsFeature6()
    {
        return false;
    }
    public virtual bool SupportsFeature7()
    {
        return false;
    }
    public virtual bool SupportsFeature8()
    {
        return false;
    }
    public virtual bool SupportsFeature9()
    {
        return false;
    }
    public virtual bool SupportsFeature10()
    {
        return false;
    }
    public virtual bool SupportsFeature11()
    {
        return false;
    }
    public virtual bool SupportsFeature12()
    {
        return false;
    }
    public virtual bool SupportsFeature13()
    {
        return false;
    }
    public virtual bool SupportsFeature14()
    {
        return false;
    }
    public virtual bool SupportsFeature15()
    {
        return false;
    }
    public virtual bool SupportsFeature16()
    {
        return false;
    }
    /// <summary>
    /// Returns null by default, so callers must handle a model with no tone-signalling helper.
    /// </summary>
    public virtual TextHelper GetTextHelper()
    {
        return null;
    }
}
