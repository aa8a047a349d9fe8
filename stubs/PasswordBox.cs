// Stand-in for the maker's numeric password box (a TextBox with a password type and a fixed-length
// switch), which is not part of this source. A small working replacement on TextBox: with the
// Numeric type it takes only digits (and control keys); with PasswordFixedLength on, leaving the
// box with fewer characters than MaxLength is refused.
using System.ComponentModel;
using System.Windows.Forms;

internal enum PasswordTypes
{
    Text,
    Numeric
}

internal class PasswordBox : TextBox
{
    public PasswordTypes PasswordType { get; set; }

    public bool PasswordFixedLength { get; set; }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        if (PasswordType == PasswordTypes.Numeric && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
        {
            e.Handled = true;
        }
        base.OnKeyPress(e);
    }

    protected override void OnValidating(CancelEventArgs e)
    {
        if (PasswordFixedLength && TextLength != 0 && TextLength != MaxLength)
        {
            e.Cancel = true;
        }
        base.OnValidating(e);
    }
}
