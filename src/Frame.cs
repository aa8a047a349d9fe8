/// <summary>
/// Makes the frame a ConfigItem stands for.
/// </summary>
internal abstract class FrameFactory
{
    public abstract Frame Create();
}

/// <summary>
/// A frame kind; gen_1997 is the fixed one ConfigItem returns.
/// </summary>
internal enum Frame
{
    gen_1997
}
