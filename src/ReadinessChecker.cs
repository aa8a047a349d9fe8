/// <summary>
/// Reports readiness; every check returns true, and CheckValid returns through IsAvailableNow
/// without calling IsConnected.
/// </summary>
public sealed class ReadinessChecker {
    public bool IsReady() {
        return true;
    }

    public bool CheckValid() {
        if (IsAvailableNow()) {
            return true;
        }
        return IsConnected();
    }

    public bool IsAvailableNow() {
        return true;
    }

    public bool IsConnected() {
        return true;
    }
}
