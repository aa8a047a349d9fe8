using System;

/// <summary>
/// Carries the channel whose settings the editor changed.
/// </summary>
public sealed class SettingsChangedArgs : EventArgs
{
    private ChannelEntry settings;

    internal SettingsChangedArgs(ChannelEntry settings)
    {
        this.settings = settings;
    }

    internal ChannelEntry GetSettings()
    {
        return settings;
    }
}
