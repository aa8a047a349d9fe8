using System.Drawing;
using System.Windows.Forms;

/// <summary>The program's default dialog font.</summary>
internal static class FontHelper
{
    private static Font font;

    public static Font DefaultFont()
    {
        return font ?? (font = SystemFonts.MessageBoxFont ?? Control.DefaultFont);
    }

    /// <summary>Sets the default font on the controls and all they hold.</summary>
    public static void ApplyDefaultFont(Control.ControlCollection controls)
    {
        foreach (Control control in controls)
        {
            control.Font = DefaultFont();
            ApplyDefaultFont(control.Controls);
        }
    }
}
