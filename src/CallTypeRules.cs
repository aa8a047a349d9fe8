/*
 * Supplies overridable defaults for which call types a device offers and whether they may be used.
 * Every check here answers true and the lists are built fresh on each call, so subclasses change
 * behavior by overriding the virtual members.
 */
using System.Collections.Generic;

public class CallTypeRules {
    public virtual bool IsPermitted() {
        return true;
    }

    public virtual bool IsEnabled() {
        return true;
    }

    /// <summary>
    /// Not virtual: returns true when IsSupported is true and otherwise returns HasFallback, so a
    /// subclass changes this result only through those two overrides.
    /// </summary>
    public bool IsAvailable() {
        if (IsSupported()) {
            return true;
        }
        return HasFallback();
    }

    public virtual bool IsSupported() {
        return true;
    }

    public virtual bool HasFallback() {
        return true;
    }

    public virtual List<CallTypes> GetBasicCallTypes() {
        List<CallTypes> list = new List<CallTypes>();
        list.Add(CallTypes.Private);
        list.Add(CallTypes.Group);
        list.Add(CallTypes.All);
        return list;
    }

    /// <summary>
    /// Starts with the same three entries, in the same order, as GetBasicCallTypes, then appends
    /// three more.
    /// </summary>
    public virtual List<CallTypes> GetExtendedCallTypes() {
        List<CallTypes> list = new List<CallTypes>();
        list.Add(CallTypes.Private);
        list.Add(CallTypes.Group);
        list.Add(CallTypes.All);
        list.Add(CallTypes.Dispatch);
        list.Add(CallTypes.PC);
        list.Add(CallTypes.Repeater);
        return list;
    }
}
