using System.Windows.Forms;
using Xunit;

// The program keeps its cipher and its forms' state in statics, as a desktop program may: the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainFormTests
{
    [Fact]
    public void ProjectWindowsOpenInTheMainWindowWhoseWindowMenuListsThemFromTheSecond()
    {
        ModelDescriptor model = ModelCatalog.GetFirstGroup();
        using (var form = new MainForm())
        {
            ProjectFile.ShowProjectWindow(form, new ChildDocument(ConfigDocument.Create(model, model.GetRanges()[0], true)));
            Assert.False(form.MainMenuStrip.MdiWindowListItem.Enabled);
            ProjectFile.ShowProjectWindow(form, new ChildDocument(ConfigDocument.Create(model, model.GetRanges()[0], true)));
            Assert.Equal(2, form.MdiChildren.Length);
            Assert.True(form.MainMenuStrip.MdiWindowListItem.Enabled);
        }
    }
}
