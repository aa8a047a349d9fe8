using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// A scan list: its settings and a list of codes; when the project's scan lists are attached,
/// their MaxCodes() bounds the code count.
/// </summary>
public sealed class DeviceProfile : IComparable
{
    private List<int> codes;
    private int id;
    private string name;
    private ScanListCollection scanLists;
    private bool enabled;
    private bool locked;
    private int scanDelay;
    private int repeatCount;
    private int pauseMs;
    private int maxTotal;
    private int limit;

    public DeviceProfile()
    {
        this.ID = 0;
        this.Name = null;
        this.SetEnabled(true);
        // New profiles start enabled and locked, with a limit of 2000.
        this.SetLocked(true);
        this.SetScanDelay(OptionItem.None().ID);
        this.SetRepeatCount(OptionItem.None().ID);
        this.SetPauseMs(0);
        this.SetMaxTotal(OptionItem.Selected().ID);
        this.SetLimit(0x7d0);
        this.codes = new List<int>();
        // The list always starts with one entry, which counts towards the MaxCodes() bound.
        this.codes.Add(ChannelEntry.InitialScanListCode());
    }

    /// <summary>
    /// The ID that stands for no scan list.
    /// </summary>
    internal static int NoneId()
    {
        return 0xff;
    }

    internal bool CanAddCode()
    {
        // With no scan lists attached the list has no bound.
        if (this.GetScanLists() == null)
        {
            return true;
        }

        if (this.codes == null)
        {
            return false;
        }

        // Adding is refused once the count reaches MaxCodes(); a bound of zero or less refuses
        // every add.
        if (this.codes.Count >= this.GetScanLists().MaxCodes())
        {
            return false;
        }

        return true;
    }

    public int ID
    {
        get
        {
            return this.id;
        }
        set
        {
            this.id = value;
        }
    }

    public string Name
    {
        get
        {
            return this.name;
        }
        set
        {
            this.name = value;
        }
    }

    internal ScanListCollection GetScanLists()
    {
        return this.scanLists;
    }

    internal void SetScanLists(ScanListCollection value)
    {
        this.scanLists = value;
    }

    internal bool IsEnabled()
    {
        return this.enabled;
    }

    internal void SetEnabled(bool value)
    {
        this.enabled = value;
    }

    internal bool IsLocked()
    {
        return this.locked;
    }

    internal void SetLocked(bool value)
    {
        this.locked = value;
    }

    internal int GetScanDelay()
    {
        return this.scanDelay;
    }

    internal void SetScanDelay(int value)
    {
        this.scanDelay = value;
    }

    internal int GetRepeatCount()
    {
        return this.repeatCount;
    }

    internal void SetRepeatCount(int value)
    {
        this.repeatCount = value;
    }

    internal int GetPauseMs()
    {
        return this.pauseMs;
    }

    internal void SetPauseMs(int value)
    {
        this.pauseMs = value;
    }

    internal int GetMaxTotal()
    {
        return this.maxTotal;
    }

    internal void SetMaxTotal(int value)
    {
        this.maxTotal = value;
    }

    internal int GetLimit()
    {
        return this.limit;
    }

    internal void SetLimit(int value)
    {
        this.limit = value;
    }

    internal int CodeCount()
    {
        return this.codes.Count;
    }

    [IndexerName("Code")]
    internal int this[int index]
    {
        get
        {
            return this.codes[index];
        }
        set
        {
            // The indexer setter bypasses the bound and duplicate checks in AddCode.
            this.codes[index] = value;
        }
    }

    public void AddCode(int code)
    {
        if (!this.CanAddCode())
        {
            return;
        }

        // Duplicates are ignored quietly, as is a full list; the caller cannot tell either from
        // success.
        if (this.codes.Contains(code))
        {
            return;
        }

        this.codes.Add(code);
    }

    public bool ContainsCode(int code)
    {
        checked
        {
            for (int i = 0; i < codes.Count; i += 1)
            {
                if (codes[i] == code)
                {
                    return true;
                }
            }

            return false;
        }
    }

    public bool TrySetName(string name)
    {
        if (GetScanLists() == null)
        {
            this.Name = name;
            return true;
        }

        // The name is refused when HasName returns true for it; the current name is kept.
        if (GetScanLists().HasName(name))
        {
            return false;
        }

        this.Name = name;
        return true;
    }

    public bool RemoveCode(int code)
    {
        // Removes only the first matching entry, including the initial default one.
        return codes.Remove(code);
    }

    public void ClearCodes()
    {
        codes.Clear();
    }

    public int CompareTo(object obj)
    {
        DeviceProfile other = obj as DeviceProfile;
        if (other == null)
        {
            // Anything that is not a scan list sorts before scan lists.
            return 1;
        }

        // A scan list with no name, as a new one starts, sorts first.
        return string.Compare(Name, other.Name);
    }
}
