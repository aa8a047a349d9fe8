/// <summary>
/// An item held by ModuleConfig.
/// </summary>
internal sealed class bn
{
}

/// <summary>
/// An entry held by ModuleConfig.
/// </summary>
internal sealed class fx
{
}
