/// <summary>
/// An item held by ModuleConfig.
/// </summary>
internal sealed class ModuleConfigItem
{
}

/// <summary>
/// An entry held by ModuleConfig.
/// </summary>
internal sealed class ModuleConfigEntry
{
}
