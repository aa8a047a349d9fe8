/// <summary>
/// キーと値の組
/// </summary>
public sealed class KeyValueEntry
{

	#region コンストラクタ

	/// <summary>
	/// Both values are fixed here; private setters keep the pair unchanged afterwards.
	/// </summary>
	public KeyValueEntry(int key, string value)
	{
		this.Key = key;
		this.Value = value;
	}

	#endregion

	public int Key
	{
		get;
		private set;
	}

	public string Value
	{
		get;
		private set;
	}
}
