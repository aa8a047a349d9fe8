/// <summary>
/// Fixes the answers of a TextHelper: the default sub-audio chip, inverting allowed, and the none
/// and customize options turned off. Both code lists come from static arrays, so every instance
/// returns the same array objects.
/// </summary>
public class CtcsCapabilities : TextHelper
{
    private static double[] ctcsFrequencies;
    private static string[] ctcsCodes;
    private static string[] dcsCodes;

    public override SubAudioChipType SubAudioChip
    {
        get { return SubAudioChipType.Default; }
    }

    public override bool NoneEnable
    {
        get { return false; }
    }

    public override bool InvertEnable
    {
        get { return true; }
    }

    public override bool CustomizeEnable
    {
        get { return false; }
    }

    public override string[] listCTCS
    {
        get { return ctcsCodes; }
    }

    public override string[] listDCS
    {
        get { return dcsCodes; }
    }
}
