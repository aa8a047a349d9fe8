/// <summary>
/// Answers a fixed set of capability questions, and each of its eighteen methods returns false, so
/// any caller that branches on these flags sees the feature as absent. The methods read no fields
/// and take no arguments, so results never depend on the instance used or on the order of calls.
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

    public bool HasCount() {
        return false;
    }

    public bool HasMode() {
        return false;
    }

    public bool HasLevel() {
        return false;
    }

    public bool HasRetries() {
        return false;
    }

    public bool HasChannel() {
        return false;
    }

    public bool HasColor() {
        return false;
    }

    public bool HasType() {
        return false;
    }

    public bool HasSlot() {
        return false;
    }

    public bool HasAmount() {
        return false;
    }

    public bool HasPriority() {
        return false;
    }

    public bool HasOffset() {
        return false;
    }

    public bool HasTimeout() {
        return false;
    }

    public bool HasGroup() {
        return false;
    }

    public bool HasThreshold() {
        return false;
    }

    public bool IsFeature18() {
        return false;
    }
}
