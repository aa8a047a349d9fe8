/*
 * Holds one device's identity: a model descriptor fixed at construction, plus two ranges, name,
 * version, title, description, serial, password and counter, each read and written through plain
 * get/set pairs with no checks. The constructor sets the name to empty and the version to 0.0.0.
 * Every other reference field stays null until its setter is called.
 */
using System;

public sealed class DeviceIdentity
{
	private ModelDescriptor backend;
	private Dimensions range;
	private Dimensions fallbackRange;
	private string name;
	private Version version;
	private string title;
	private string description;
	private string serial;
	private string password;
	private int counter;

	/// <summary>
	/// The backend can only be assigned here, because its setter is private, so it is fixed for the
	/// life of the instance.
	/// </summary>
	public DeviceIdentity(ModelDescriptor backend)
	{
		this.SetBackend(backend);
		this.SetName(string.Empty);
		this.SetVersion(new Version(0, 0, 0));
	}

	public ModelDescriptor GetBackend()
	{
		return this.backend;
	}

	private void SetBackend(ModelDescriptor backend)
	{
		this.backend = backend;
	}

	public Dimensions GetRange()
	{
		return this.range;
	}

	/// <summary>
	/// Neither range setter looks at the other, so the two ranges can be set in any order and need
	/// not agree.
	/// </summary>
	public void SetRange(Dimensions value)
	{
		this.range = value;
	}

	public Dimensions GetFallbackRange()
	{
		return this.fallbackRange;
	}

	public void SetFallbackRange(Dimensions value)
	{
		this.fallbackRange = value;
	}

	public string GetName()
	{
		return this.name;
	}

	public void SetName(string value)
	{
		this.name = value;
	}

	public Version GetVersion()
	{
		return this.version;
	}

	public void SetVersion(Version value)
	{
		this.version = value;
	}

	public string GetTitle()
	{
		return this.title;
	}

	public void SetTitle(string value)
	{
		this.title = value;
	}

	public string GetDescription()
	{
		return this.description;
	}

	public void SetDescription(string value)
	{
		this.description = value;
	}

	/// <summary>
	/// The serial number the radio reports.
	/// </summary>
	public string GetSerial()
	{
		return this.serial;
	}

	public void SetSerial(string value)
	{
		this.serial = value;
	}

	public string GetPassword()
	{
		return this.password;
	}

	public void SetPassword(string value)
	{
		this.password = value;
	}

	public int GetCounter()
	{
		return this.counter;
	}

	public void SetCounter(int value)
	{
		this.counter = value;
	}
}
