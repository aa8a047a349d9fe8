/// <summary>
/// One channel of a zone: its id, name and mode, and the values the channel editor, the record
/// codec and the XML files read and write.
/// </summary>
public sealed class ChannelEntry
{
    /// <summary>
    /// The channel's number. It stays 0 until SetId runs, because neither the constructor nor
    /// ChangeToDefualt sets it. Channel.CreateDefault numbers channels from 1, and ChildDocument
    /// shows each one as "id tag".
    /// </summary>
    private int id;
    /// <summary>
    /// Boolean switches that are all false after ChangeToDefualt. Each has its own getter and
    /// setter, and nothing in this class ties one switch to another.
    /// </summary>
    private bool flag01;
    private bool flag02;
    private bool flag03;
    private bool flag04;
    private bool flag05;
    private bool flag06;
    private bool flag07;
    private bool flag08;
    private bool flag09;
    private bool flag10;
    private bool flag15;
    private bool flag16;
    private bool flag21;
    private bool flag25;
    private bool flag29;
    /// <summary>
    /// Integer settings that reset to 0, except timeout (15) and value11 (30).
    /// </summary>
    private int value01;
    /// <summary>
    /// Resets to 0, the same code that InitialScanListCode returns for a new scan list.
    /// </summary>
    private int scanListId;
    private int value03;
    private int value05;
    private int value06;
    private int value07;
    private int value09;
    /// <summary>
    /// Resets to 15. SetTimeout stores any int without a range check.
    /// </summary>
    private int timeout;
    private int value11;
    /// <summary>
    /// Resets to 0, which CurveItem.NoneId treats as no receive group.
    /// </summary>
    private int receiveGroupId;
    private int value26;
    private int value29;
    private int value31;
    /// <summary>
    /// Both reset to 0M. Using decimal keeps typed decimal fractions exact instead of rounding them
    /// as binary floating point would.
    /// </summary>
    private decimal firstFrequency;
    private decimal secondFrequency;
    /// <summary>
    /// Both tones reset to TextHelper.NoTone rather than to null. Code that reads them after a
    /// reset gets that value, not an empty reference.
    /// </summary>
    private string secondTone;
    private string firstTone;
    /// <summary>
    /// Integer values named as they stand. Each resets to 0 and is read and written through two
    /// overloads of one method name.
    /// </summary>
    private int n37e12828;
    private int nc59c51db;
    private int neef40646;
    /// <summary>
    /// Tone types as integers, both reset to 0.
    /// </summary>
    private int firstToneType;
    private int secondToneType;
    private int n11588838;
    /// <summary>
    /// Resets to 0, which is CatalogItem.NoneId, so no MDC item is selected; secondMdcId below does
    /// the same.
    /// </summary>
    private int mdcId;
    private int n45ef375b;
    private int n3d6f2648;
    private int secondMdcId;
    /// <summary>
    /// Resets to 0, the value that AnalogAddressEntry.NoneId uses for no address.
    /// </summary>
    private int digitalAddressId;
    private int n6334d259;
    /// <summary>
    /// Resets to 0, which NamedEntry.NoneId uses for no red alert entry.
    /// </summary>
    private int redAlertId;
    private int nd8285bd5;
    private int neabbe5fd;
    private int n78dd0c01;
    /// <summary>
    /// Booleans named as they stand, all false after a reset.
    /// </summary>
    private bool n295965ee;
    private bool n7e024241;
    private bool nd577a70d;

    /// <summary>
    /// Sets Type first and then resets every field. The id stays 0 and Tag stays null, so the
    /// caller must call SetId, as Channel.CreateDefault does.
    /// </summary>
    public ChannelEntry()
    {
        Type = SignalTypes.Digital;
        ChangeToDefualt();
    }

    /// <summary>
    /// The code a new scan list starts with.
    /// </summary>
    public static int InitialScanListCode()
    {
        // A constant that needs no instance. It equals the 0 that a reset channel keeps in
        // scanListId.
        return 0;
    }

    /// <summary>
    /// Puts every value back to its default. The id, name and mode stay.
    /// </summary>
    internal void ChangeToDefualt()
    {
        // Writes every field except id. The Tag and Type properties are never touched, so a reset
        // keeps the channel's number and name. It also keeps its mode, which decides what kind of
        // SignalConfigPanel ChildDocument builds for the channel.
        flag01 = false;
        flag02 = false;
        flag03 = false;
        flag04 = false;
        flag05 = false;
        flag06 = false;
        flag07 = false;
        flag08 = false;
        flag09 = false;
        flag10 = false;
        flag15 = false;
        flag16 = false;
        flag21 = false;
        flag25 = false;
        flag29 = false;
        value01 = 0;
        scanListId = 0;
        value03 = 0;
        value05 = 0;
        value06 = 0;
        value07 = 0;
        value09 = 0;
        // Starts at 15, one of only two non-zero numeric defaults.
        timeout = 15;
        // Starts at 30, the other non-zero numeric default.
        value11 = 30;
        receiveGroupId = 0;
        value26 = 0;
        value29 = 0;
        value31 = 0;
        firstFrequency = 0M;
        secondFrequency = 0M;
        // Both tones return to TextHelper.NoTone, whatever a setter stored before.
        secondTone = TextHelper.NoTone;
        firstTone = TextHelper.NoTone;
        n37e12828 = 0;
        nc59c51db = 0;
        neef40646 = 0;
        firstToneType = 0;
        secondToneType = 0;
        n11588838 = 0;
        mdcId = 0;
        n45ef375b = 0;
        n3d6f2648 = 0;
        secondMdcId = 0;
        digitalAddressId = 0;
        n6334d259 = 0;
        redAlertId = 0;
        nd8285bd5 = 0;
        neabbe5fd = 0;
        n78dd0c01 = 0;
        n295965ee = false;
        n7e024241 = false;
        nd577a70d = false;
    }

    /// <summary>
    /// ChannelCollection.FindEntry compares this id across zones and returns the first match. Ids
    /// repeat between zones, so one id does not single out a channel.
    /// </summary>
    internal int GetId()
    {
        return id;
    }

    /// <summary>
    /// Stores any value as given. Nothing here stops two channels in the same zone from getting the
    /// same id.
    /// </summary>
    internal void SetId(int value)
    {
        id = value;
    }

    /// <summary>
    /// Null for a new channel. ChildDocument formats it with string.Format, which prints null as
    /// empty text, so default channel 1 shows as "1 ".
    /// </summary>
    public string Tag { get; set; }

    /// <summary>
    /// Set to Digital by the constructor and kept through ChangeToDefualt. ChildDocument passes it
    /// to SignalConfigPanel to pick the editor.
    /// </summary>
    public SignalTypes Type { get; set; }

    internal bool GetFlag01()
    {
        return flag01;
    }

    internal void SetFlag01(bool value)
    {
        flag01 = value;
    }

    internal bool GetFlag02()
    {
        return flag02;
    }

    internal void SetFlag02(bool value)
    {
        flag02 = value;
    }

    internal bool GetFlag03()
    {
        return flag03;
    }

    internal void SetFlag03(bool value)
    {
        flag03 = value;
    }

    internal bool GetFlag04()
    {
        return flag04;
    }

    internal void SetFlag04(bool value)
    {
        flag04 = value;
    }

    internal bool GetFlag05()
    {
        return flag05;
    }

    internal void SetFlag05(bool value)
    {
        flag05 = value;
    }

    internal bool GetFlag06()
    {
        return flag06;
    }

    internal void SetFlag06(bool value)
    {
        flag06 = value;
    }

    internal bool GetFlag07()
    {
        return flag07;
    }

    internal void SetFlag07(bool value)
    {
        flag07 = value;
    }

    internal bool GetFlag08()
    {
        return flag08;
    }

    internal void SetFlag08(bool value)
    {
        flag08 = value;
    }

    internal bool GetFlag09()
    {
        return flag09;
    }

    internal void SetFlag09(bool value)
    {
        flag09 = value;
    }

    internal bool GetFlag10()
    {
        return flag10;
    }

    internal void SetFlag10(bool value)
    {
        flag10 = value;
    }

    internal bool GetFlag15()
    {
        return flag15;
    }

    internal void SetFlag15(bool value)
    {
        flag15 = value;
    }

    internal bool GetFlag16()
    {
        return flag16;
    }

    internal void SetFlag16(bool value)
    {
        flag16 = value;
    }

    internal bool GetFlag21()
    {
        return flag21;
    }

    internal void SetFlag21(bool value)
    {
        flag21 = value;
    }

    internal bool GetFlag25()
    {
        return flag25;
    }

    internal void SetFlag25(bool value)
    {
        flag25 = value;
    }

    internal bool GetFlag29()
    {
        return flag29;
    }

    internal void SetFlag29(bool value)
    {
        flag29 = value;
    }

    internal int GetValue01()
    {
        return value01;
    }

    internal void SetValue01(int value)
    {
        value01 = value;
    }

    internal int GetScanListId()
    {
        return scanListId;
    }

    internal void SetScanListId(int value)
    {
        scanListId = value;
    }

    internal int GetValue03()
    {
        return value03;
    }

    internal void SetValue03(int value)
    {
        value03 = value;
    }

    internal int GetValue05()
    {
        return value05;
    }

    internal void SetValue05(int value)
    {
        value05 = value;
    }

    internal int GetValue06()
    {
        return value06;
    }

    internal void SetValue06(int value)
    {
        value06 = value;
    }

    internal int GetValue07()
    {
        return value07;
    }

    internal void SetValue07(int value)
    {
        value07 = value;
    }

    internal int GetValue09()
    {
        return value09;
    }

    internal void SetValue09(int value)
    {
        value09 = value;
    }

    internal int GetTimeout()
    {
        return timeout;
    }

    /// <summary>
    /// No range check is made. ChangeToDefualt is the only code in this class that puts the value
    /// back to 15.
    /// </summary>
    internal void SetTimeout(int value)
    {
        timeout = value;
    }

    internal int GetValue11()
    {
        return value11;
    }

    internal void SetValue11(int value)
    {
        value11 = value;
    }

    internal int GetReceiveGroupId()
    {
        return receiveGroupId;
    }

    internal void SetReceiveGroupId(int value)
    {
        receiveGroupId = value;
    }

    internal int GetValue26()
    {
        return value26;
    }

    internal void SetValue26(int value)
    {
        value26 = value;
    }

    internal int GetValue29()
    {
        return value29;
    }

    internal void SetValue29(int value)
    {
        value29 = value;
    }

    internal int GetValue31()
    {
        return value31;
    }

    internal void SetValue31(int value)
    {
        value31 = value;
    }

    internal decimal GetFirstFrequency()
    {
        return firstFrequency;
    }

    /// <summary>
    /// The value is stored exactly as passed, with no scaling or rounding.
    /// </summary>
    internal void SetFirstFrequency(decimal value)
    {
        firstFrequency = value;
    }

    internal decimal GetSecondFrequency()
    {
        return secondFrequency;
    }

    internal void SetSecondFrequency(decimal value)
    {
        secondFrequency = value;
    }

    internal string GetSecondTone()
    {
        return secondTone;
    }

    /// <summary>
    /// Accepts any string, null included, and keeps it until a later set or a reset to
    /// TextHelper.NoTone.
    /// </summary>
    internal void SetSecondTone(string value)
    {
        secondTone = value;
    }

    internal string GetFirstTone()
    {
        return firstTone;
    }

    internal void SetFirstTone(string value)
    {
        firstTone = value;
    }

    /// <summary>
    /// The getter and setter share one name and differ only by parameter. A call with no argument
    /// reads the field, and a call with an int writes it.
    /// </summary>
    internal int __n37e128280f666bfb59bef52b()
    {
        return n37e12828;
    }

    internal void __n37e128280f666bfb59bef52b(int value)
    {
        n37e12828 = value;
    }

    internal int __nc59c51dbeb8b5be8fb88fb9c()
    {
        return nc59c51db;
    }

    internal void __nc59c51dbeb8b5be8fb88fb9c(int value)
    {
        nc59c51db = value;
    }

    internal int __neef40646b886aef66c7b5743()
    {
        return neef40646;
    }

    internal void __neef40646b886aef66c7b5743(int value)
    {
        neef40646 = value;
    }

    /// <summary>
    /// The two tone types are stored separately from the tone strings. Setting one does not change
    /// the other.
    /// </summary>
    internal int GetFirstToneType()
    {
        return firstToneType;
    }

    internal void SetFirstToneType(int value)
    {
        firstToneType = value;
    }

    internal int GetSecondToneType()
    {
        return secondToneType;
    }

    internal void SetSecondToneType(int value)
    {
        secondToneType = value;
    }

    internal int __n115888384d3b4288b9fbbaee()
    {
        return n11588838;
    }

    internal void __n115888384d3b4288b9fbbaee(int value)
    {
        n11588838 = value;
    }

    internal int GetMdcId()
    {
        return mdcId;
    }

    internal void SetMdcId(int value)
    {
        mdcId = value;
    }

    internal int __n45ef375b5f65a7e1bc18766d()
    {
        return n45ef375b;
    }

    internal void __n45ef375b5f65a7e1bc18766d(int value)
    {
        n45ef375b = value;
    }

    internal int __n3d6f2648bc88ee715bc1ee7d()
    {
        return n3d6f2648;
    }

    internal void __n3d6f2648bc88ee715bc1ee7d(int value)
    {
        n3d6f2648 = value;
    }

    internal int GetSecondMdcId()
    {
        return secondMdcId;
    }

    internal void SetSecondMdcId(int value)
    {
        secondMdcId = value;
    }

    internal int GetDigitalAddressId()
    {
        return digitalAddressId;
    }

    internal void SetDigitalAddressId(int value)
    {
        digitalAddressId = value;
    }

    /// <summary>
    /// The same pattern as above: a parameterless read and an int write under one method name.
    /// </summary>
    internal int __n6334d2596e3ad8b621b6a0b8()
    {
        return n6334d259;
    }

    internal void __n6334d2596e3ad8b621b6a0b8(int value)
    {
        n6334d259 = value;
    }

    internal int GetRedAlertId()
    {
        return redAlertId;
    }

    internal void SetRedAlertId(int value)
    {
        redAlertId = value;
    }

    internal int __nd8285bd560dc6250523daf80()
    {
        return nd8285bd5;
    }

    internal void __nd8285bd560dc6250523daf80(int value)
    {
        nd8285bd5 = value;
    }

    internal int __neabbe5fdc0c52d267c787e35()
    {
        return neabbe5fd;
    }

    internal void __neabbe5fdc0c52d267c787e35(int value)
    {
        neabbe5fd = value;
    }

    internal int __n78dd0c01771369e7cd9a3d24()
    {
        return n78dd0c01;
    }

    internal void __n78dd0c01771369e7cd9a3d24(int value)
    {
        n78dd0c01 = value;
    }

    /// <summary>
    /// Boolean overloads: a call with no argument reads the flag, and a call with a bool sets it.
    /// </summary>
    internal bool __n295965ee6e69fabee7d6fc08()
    {
        return n295965ee;
    }

    internal void __n295965ee6e69fabee7d6fc08(bool value)
    {
        n295965ee = value;
    }

    internal bool __n7e0242418c46b2d90be6af1c()
    {
        return n7e024241;
    }

    internal void __n7e0242418c46b2d90be6af1c(bool value)
    {
        n7e024241 = value;
    }

    internal bool __nd577a70d137ff9c4bfb5d955()
    {
        return nd577a70d;
    }

    /// <summary>
    /// The last of the unnamed switches. Like the other two, ChangeToDefualt puts it back to false.
    /// </summary>
    internal void __nd577a70d137ff9c4bfb5d955(bool value)
    {
        nd577a70d = value;
    }
}
