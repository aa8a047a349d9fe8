/// <summary>
/// Adds a base set of feature switches on top of FieldRules, all virtual. Each of the sixteen bool
/// methods returns false and GetTextHelper returns null. A subclass turns a feature on by
/// overriding its method to return true, and supplies text by returning a TextHelper such as a
/// CtcsCapabilities instance. Code calling through a type that overrides nothing sees every feature
/// off and gets a null helper back.
/// </summary>
public class FeatureFlagsBase : FieldRules
{
    public virtual bool __n57bc1938abf15d1e326ddb56()
    {
        return false;
    }
    public virtual bool HasFeature02()
    {
        return false;
    }
    public virtual bool __ne9419825fe6ac68a50ad1b77()
    {
        return false;
    }
    public virtual bool __n6c000e32633b94945f5940e5()
    {
        return false;
    }
    public virtual bool __nfa8842d87b2233096cd48166()
    {
        return false;
    }
    public virtual bool HasTones()
    {
        return false;
    }
    public virtual bool __n5ccd0bfafd89aecea4c07e06()
    {
        return false;
    }
    public virtual bool HasMdc()
    {
        return false;
    }
    public virtual bool __n6576021d2b93c2d5f868176c()
    {
        return false;
    }
    public virtual bool __n5a314cd7369e6c866eaff94a()
    {
        return false;
    }
    public virtual bool __n0776d2ad9d16bd79f0bbb75c()
    {
        return false;
    }
    public virtual bool HasSecondMdc()
    {
        return false;
    }
    public virtual bool __nf360efffc57781722a305e9e()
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
    public virtual TextHelper GetTextHelper()
    {
        return null;
    }
}
