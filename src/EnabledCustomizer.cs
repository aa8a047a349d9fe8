/// <summary>
/// Overrides CustomizeEnable from CtcsCapabilities so this variant always reports it as true.
/// </summary>
public sealed class EnabledCustomizer : CtcsCapabilities
{
	public override bool CustomizeEnable
	{
		get
		{
			return true;
		}
	}
}
