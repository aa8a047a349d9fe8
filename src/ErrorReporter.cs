using System.Windows.Forms;

/// <summary>Shows the program's messages in a box owned by a form, from any thread.</summary>
internal static class ErrorReporter
{
    public static DialogResult ShowMessage(Form owner, string text)
    {
        return ShowMessage(owner, text, Application.ProductName);
    }

    public static DialogResult ShowMessage(Form owner, string text, string caption)
    {
        if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
            return (DialogResult)owner.Invoke(new System.Func<DialogResult>(() => MessageBox.Show(owner, text, caption)));
        return owner != null && !owner.IsDisposed ? MessageBox.Show(owner, text, caption) : MessageBox.Show(text, caption);
    }
}
