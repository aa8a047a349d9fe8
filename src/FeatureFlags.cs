/// <summary>
/// Every flag is currently off. Callers relying on any of these features always take the disabled
/// path.
/// </summary>
public sealed class FeatureFlags {
    public bool IsFeature01() {
        return false;
    }

    public bool IsFeature02() {
        return false;
    }

    public bool IsFeature03() {
        return false;
    }

    public bool IsFeature04() {
        return false;
    }

    public bool IsFeature05() {
        return false;
    }

    public bool IsFeature06() {
        return false;
    }

    public bool IsFeature07() {
        return false;
    }

    public bool IsFeature08() {
        return false;
    }

    public bool IsFeature09() {
        return false;
    }

    public bool IsFeature10() {
        return false;
    }

    public bool IsFeature11() {
        return false;
    }

    public bool IsFeature12() {
        return false;
    }

    public bool IsFeature13() {
        return false;
    }

    public bool IsFeature14() {
        return false;
    }

    public bool IsFeature15() {
        return false;
    }

    public bool IsFeature16() {
        return false;
    }

    public bool IsFeature17() {
        return false;
    }

    public bool IsFeature18() {
        return false;
    }
}
