/// <summary>
/// Stores one integer limit, 35 boolean options and a label, each exposed through a get/set pair
/// with no validation. The constructor is where the defaults live. Two placeholder flags have no
/// backing field: their getters always return false and their setters discard the value.
/// </summary>
public sealed class ToggleSettings
{
	/// <summary>
	/// Defaults to 10. SetLimit accepts any int, including zero or a negative number.
	/// </summary>
	private int limit;
	private bool option01;
	private bool option02;
	private bool option03;
	private bool option04;
	private bool option05;
	private bool option06;
	private bool option07;
	private bool option08;
	private bool option09;
	private bool option10;
	private bool option11;
	private bool option12;
	private bool option13;
	private bool option14;
	private bool option15;
	private bool option16;
	private bool option17;
	private bool option18;
	private bool option19;
	private bool option20;
	private bool option21;
	private bool option22;
	private bool option23;
	private bool option24;
	private bool option25;
	private bool option26;
	private bool option27;
	private bool option28;
	private bool option29;
	private bool option30;
	private bool option31;
	private bool option32;
	private bool option33;
	private bool option34;
	private bool option35;
	private string label;
	/// <summary>
	/// Defaults: options 05 to 08, 19, 22 and 23 start false, every other option starts true, and
	/// the label starts empty rather than null.
	/// </summary>
	public ToggleSettings()
	{
		this.SetLimit(10);
		this.SetOption01(true);
		this.SetOption02(true);
		this.SetOption03(true);
		this.SetOption04(true);
		this.SetOption05(false);
		this.SetOption06(false);
		this.SetOption07(false);
		this.SetOption08(false);
		this.SetOption09(true);
		this.SetOption10(true);
		this.SetOption11(true);
		this.SetOption12(true);
		this.SetOption13(true);
		this.SetOption14(true);
		this.SetOption15(true);
		this.SetOption16(true);
		this.SetOption17(true);
		// Has no effect, because SetPlaceholderFlagOne's body is empty and GetPlaceholderFlagOne
		// still returns false.
		this.SetPlaceholderFlagOne(true);
		this.SetOption18(true);
		this.SetOption19(false);
		// Also has no effect, for the same reason, and GetPlaceholderFlagTwo keeps returning
		// false.
		this.SetPlaceholderFlagTwo(true);
		this.SetOption20(true);
		this.SetOption21(true);
		this.SetOption22(false);
		this.SetOption23(false);
		this.SetOption24(true);
		this.SetOption25(true);
		this.SetOption26(true);
		this.SetOption27(true);
		this.SetOption28(true);
		// Option33 is set to true here and again below, so the value after construction is true
		// whichever call runs last.
		this.SetOption33(true);
		this.SetOption29(true);
		this.SetOption30(true);
		this.SetOption31(true);
		this.SetOption32(true);
		this.SetOption33(true);
		this.SetOption34(true);
		this.SetOption35(true);
		this.SetLabel(string.Empty);
	}

	public int GetLimit()
	{
		return this.limit;
	}

	public void SetLimit(int value)
	{
		this.limit = value;
	}

	/// <summary>
	/// Each option accessor from here on reads or writes exactly one field, with no side effects,
	/// so options can be set in any order.
	/// </summary>
	public bool GetOption01()
	{
		return this.option01;
	}

	public void SetOption01(bool value)
	{
		this.option01 = value;
	}

	public bool GetOption02()
	{
		return this.option02;
	}

	public void SetOption02(bool value)
	{
		this.option02 = value;
	}

	public bool GetOption03()
	{
		return this.option03;
	}

	public void SetOption03(bool value)
	{
		this.option03 = value;
	}

	public bool GetOption04()
	{
		return this.option04;
	}

	public void SetOption04(bool value)
	{
		this.option04 = value;
	}

	public bool GetOption05()
	{
		return this.option05;
	}

	public void SetOption05(bool value)
	{
		this.option05 = value;
	}

	public bool GetOption06()
	{
		return this.option06;
	}

	public void SetOption06(bool value)
	{
		this.option06 = value;
	}

	public bool GetOption07()
	{
		return this.option07;
	}

	public void SetOption07(bool value)
	{
		this.option07 = value;
	}

	public bool GetOption08()
	{
		return this.option08;
	}

	public void SetOption08(bool value)
	{
		this.option08 = value;
	}

	public bool GetOption09()
	{
		return this.option09;
	}

	public void SetOption09(bool value)
	{
		this.option09 = value;
	}

	public bool GetOption10()
	{
		return this.option10;
	}

	public void SetOption10(bool value)
	{
		this.option10 = value;
	}

	public bool GetOption11()
	{
		return this.option11;
	}

	public void SetOption11(bool value)
	{
		this.option11 = value;
	}

	public bool GetOption12()
	{
		return this.option12;
	}

	public void SetOption12(bool value)
	{
		this.option12 = value;
	}

	public bool GetOption13()
	{
		return this.option13;
	}

	public void SetOption13(bool value)
	{
		this.option13 = value;
	}

	public bool GetOption14()
	{
		return this.option14;
	}

	public void SetOption14(bool value)
	{
		this.option14 = value;
	}

	public bool GetOption15()
	{
		return this.option15;
	}

	public void SetOption15(bool value)
	{
		this.option15 = value;
	}

	public bool GetOption16()
	{
		return this.option16;
	}

	public void SetOption16(bool value)
	{
		this.option16 = value;
	}

	public bool GetOption17()
	{
		return this.option17;
	}

	public void SetOption17(bool value)
	{
		this.option17 = value;
	}

	/// <summary>
	/// Returns false no matter what was passed to SetPlaceholderFlagOne.
	/// </summary>
	public bool GetPlaceholderFlagOne()
	{
		return false;
	}

	/// <summary>
	/// The empty body stores nothing, so callers cannot change this flag.
	/// </summary>
	public void SetPlaceholderFlagOne(bool value)
	{
	}

	public bool GetOption18()
	{
		return this.option18;
	}

	public void SetOption18(bool value)
	{
		this.option18 = value;
	}

	public bool GetOption19()
	{
		return this.option19;
	}

	public void SetOption19(bool value)
	{
		this.option19 = value;
	}

	public bool GetOption20()
	{
		return this.option20;
	}

	public void SetOption20(bool value)
	{
		this.option20 = value;
	}

	/// <summary>
	/// Returns false no matter what was passed to SetPlaceholderFlagTwo.
	/// </summary>
	public bool GetPlaceholderFlagTwo()
	{
		return false;
	}

	/// <summary>
	/// Discards its argument, so this flag cannot be changed either.
	/// </summary>
	public void SetPlaceholderFlagTwo(bool value)
	{
	}

	public bool GetOption21()
	{
		return this.option21;
	}

	public void SetOption21(bool value)
	{
		this.option21 = value;
	}

	public bool GetOption22()
	{
		return this.option22;
	}

	public void SetOption22(bool value)
	{
		this.option22 = value;
	}

	public bool GetOption23()
	{
		return this.option23;
	}

	public void SetOption23(bool value)
	{
		this.option23 = value;
	}

	public bool GetOption24()
	{
		return this.option24;
	}

	public void SetOption24(bool value)
	{
		this.option24 = value;
	}

	public bool GetOption25()
	{
		return this.option25;
	}

	public void SetOption25(bool value)
	{
		this.option25 = value;
	}

	public bool GetOption26()
	{
		return this.option26;
	}

	public void SetOption26(bool value)
	{
		this.option26 = value;
	}

	public bool GetOption27()
	{
		return this.option27;
	}

	public void SetOption27(bool value)
	{
		this.option27 = value;
	}

	public bool GetOption28()
	{
		return this.option28;
	}

	public void SetOption28(bool value)
	{
		this.option28 = value;
	}

	public bool GetOption29()
	{
		return this.option29;
	}

	public void SetOption29(bool value)
	{
		this.option29 = value;
	}

	public bool GetOption30()
	{
		return this.option30;
	}

	public void SetOption30(bool value)
	{
		this.option30 = value;
	}

	public bool GetOption31()
	{
		return this.option31;
	}

	public void SetOption31(bool value)
	{
		this.option31 = value;
	}

	public bool GetOption32()
	{
		return this.option32;
	}

	public void SetOption32(bool value)
	{
		this.option32 = value;
	}

	public bool GetOption33()
	{
		return this.option33;
	}

	public void SetOption33(bool value)
	{
		this.option33 = value;
	}

	public bool GetOption34()
	{
		return this.option34;
	}

	public void SetOption34(bool value)
	{
		this.option34 = value;
	}

	public bool GetOption35()
	{
		return this.option35;
	}

	public void SetOption35(bool value)
	{
		this.option35 = value;
	}

	public string GetLabel()
	{
		return this.label;
	}

	/// <summary>
	/// Accepts null, so GetLabel can return null after this call even though the constructor starts
	/// the label empty.
	/// </summary>
	public void SetLabel(string value)
	{
		this.label = value;
	}
}
