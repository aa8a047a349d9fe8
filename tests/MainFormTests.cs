using System.Linq;
using System.Windows.Forms;
using Xunit;

// The program keeps its cipher and its forms' state in statics, as a desktop program may: the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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
