/*
 * Checks how a project is made and shown: the model, band and zone of a new document, Commit
 * taking over a read result, and the name order of DeviceProfile lists. The window check loads the
 * document into a ChildDocument and reads the title and the channel tree.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Xunit;

public class DocumentTests
{
    [Fact]
    public void NewDocumentHoldsTheChosenModelBandAndAZoneOfDefaultChannels()
    {
        ModelDescriptor model = ModelCatalog.SortedGroups()[0];
        // The second band of the group is used.
        Dimensions range = model.GetRanges()[1];
        ConfigDocument document = ConfigDocument.Create(model, range, true);

        DeviceIdentity identity = document.Project().Identity();
        Assert.Same(model, identity.GetBackend());
        Assert.Equal(range, identity.GetRange());
        Channel zone = document.Project().Zones().Single();
        Assert.Equal(document.Project().ChannelCount(), zone.GetEntries().Count);
        // With false, Create makes a project with no zones.
        Assert.Empty(ConfigDocument.Create(model, range, false).Project().Zones());

        using (ChildDocument window = new ChildDocument(document))
        {
            // The window title must be just the file name, "Model-1.dat", without its folder.
            window.SetFileName("/tmp/Model-1.dat");
            window.ShowDocument();
            TreeView list = window.Controls.OfType<TreeView>().Single();
            Assert.Equal("Model-1.dat", window.Text);
            // The first tree node has one child per channel, and each child's Tag is the
            // ChannelEntry object itself.
            Assert.Equal(zone.GetEntries().Count, list.Nodes[0].Nodes.Count);
            Assert.Same(zone.GetEntries()[0], list.Nodes[0].Nodes[0].Tag);
        }
    }

    [Fact]
    public void CommitTakesOverWhatWasReadAndItsIdentity()
    {
        // The document starts on the 400–480 band, and the save options ask for 450–520. After
        // Commit the document must hold the options' single zone (ID 2), serial and band.
        ModelDescriptor model = ModelCatalog.GetFirstGroup();
        ConfigDocument document = ConfigDocument.Create(model, ProductKinds.Band400To480(), true);
        SaveOptions options = document.Project().CreateSaveOptions(ProductKinds.Band450To520());
        options.Document().Project().Zones().Add(Channel.CreateDefault(2, 1));
        options.Identity().SetSerial("12345678");

        Assert.True(document.Project().Commit(options));
        Assert.Equal(2, document.Project().Zones().Single().ID);
        Assert.Equal("12345678", document.Project().Identity().GetSerial());
        Assert.Equal(ProductKinds.Band450To520(), document.Project().Identity().GetRange());
    }

    [Fact]
    public void ScanListsSortByNameWithANewUnnamedListFirst()
    {
        // After Sort, the profile with no name must come first, then "A", then "B".
        List<DeviceProfile> lists = new List<DeviceProfile> { new DeviceProfile { Name = "B" }, new DeviceProfile(), new DeviceProfile { Name = "A" } };
        lists.Sort();
        Assert.Equal(new[] { null, "A", "B" }, lists.Select(list => list.Name));
    }
}
