/// <summary>
/// Extends FieldRules with twenty feature queries, each virtual and returning false, so every
/// feature is off unless a subclass overrides its method. Overriding works one method at a time, so
/// a subclass that enables a single feature leaves the other nineteen reporting false. Callers can
/// therefore query any instance without knowing its concrete type, and a query that has no override
/// behaves exactly like the base.
/// </summary>
public class DefaultFeatures : FieldRules
{
    public virtual bool __ncced557b51192c1c91857fb9()
    {
        return false;
    }
    public virtual bool IsFeature02Enabled()
    {
        return false;
    }
    public virtual bool __nfde702878a1dcc8c32211fbf()
    {
        return false;
    }
    public virtual bool __n694e6c0ccae81a70246ece0b()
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
    public virtual bool HasReceiveGroup()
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
    public virtual bool __n098e46eb4c63b5dabb0aaf20()
    {
        return false;
    }
    public virtual bool HasDigitalAddress()
    {
        return false;
    }
    public virtual bool HasRedAlert()
    {
        return false;
    }
    public virtual bool IsFeature18Enabled()
    {
        return false;
    }
    public virtual bool __n23fd8ccad8007a563f50bce9()
    {
        return false;
    }
    public virtual bool IsFeature20Enabled()
    {
        return false;
    }
}
