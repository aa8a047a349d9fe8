/// <summary>
/// Unrelated to FeatureFlagsBase; all six flags default to false until overridden.
/// </summary>
public class LegacyFeatureFlags
{
    public virtual bool SupportsLegacyFeature1()
    {
        return false;
    }
    public virtual bool SupportsLegacyFeature2()
    {
        return false;
    }
    public virtual bool SupportsLegacyFeature3()
    {
        return false;
    }
    public virtual bool SupportsLegacyFeature4()
    {
        return false;
    }
    public virtual bool SupportsLegacyFeature5()
    {
        return false;
    }
    public virtual bool SupportsLegacyFeature6()
    {
        return false;
    }
}
