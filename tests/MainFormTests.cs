using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void MainWindowHoldsProjectWindowsAndListsThemInItsWindowMenu()
    {
        using (var form = new MainForm())
        {
            Assert.True(form.IsMdiContainer);
            Assert.NotNull(form.MainMenuStrip.MdiWindowListItem);
            Assert.Contains(form.MainMenuStrip.MdiWindowListItem, form.MainMenuStrip.Items.Cast<ToolStripItem>());
        }
    }
}
