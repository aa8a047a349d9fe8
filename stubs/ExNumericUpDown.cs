// Stand-in for the maker's NumericUpDown control (not available here): a NumericUpDown that
// shows MaximumText or MinimumText in place of the number when the value sits at that limit.
// Arithmetic is kept as set; nothing here reads it.
using System.Windows.Forms;

public class ExNumericUpDown : NumericUpDown
{
    public bool Arithmetic { get; set; }

    public string MaximumText { get; set; }

    public string MinimumText { get; set; }

    protected override void UpdateEditText()
    {
        if (Value == Maximum && !string.IsNullOrEmpty(MaximumText))
        {
            Text = MaximumText;
        }
        else if (Value == Minimum && !string.IsNullOrEmpty(MinimumText))
        {
            Text = MinimumText;
        }
        else
        {
            base.UpdateEditText();
        }
    }

    protected override void ValidateEditText()
    {
        if (!string.IsNullOrEmpty(MaximumText) && Text == MaximumText)
        {
            Value = Maximum;
        }
        else if (!string.IsNullOrEmpty(MinimumText) && Text == MinimumText)
        {
            Value = Minimum;
        }
        else
        {
            base.ValidateEditText();
        }
    }
}
