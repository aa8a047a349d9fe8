/*
 * Round-trips projects through the encrypted file form and checks the parts that guard it. Export
 * and open must return an equal project when the password matches. Opening must work beside an MDI
 * child that is not a project window. A payload sealed under one password must not open under
 * another. ValidateRecords must reject a damaged record.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ProjectFileTests
{
    private static ConfigDocument NewProject(string password)
    {
        // Uses the second model group and its second band.
        ModelDescriptor model = ModelCatalog.SortedGroups()[1];
        ConfigDocument doc = ConfigDocument.Create(model, model.GetRanges()[1], true);
        doc.Project().Identity().SetPassword(password);
        return doc;
    }

    [Fact]
    public void SavedProjectOpensWithItsPasswordModelBandAndValues()
    {
        ConfigDocument saved = NewProject("1234");
        // The serial is 32 characters long.
        saved.Project().Identity().SetSerial("0123456789ABCDEF0123456789ABCDEF");
        saved.Project().GeneralSettings().DeviceName = "Base";
        saved.Project().ShortMessages().Entries().Add(new ShortMessageEntry { ID = 1, Text = "On my way" });
        ChannelEntry channel = saved.Project().Zones().First().GetEntries()[2];
        channel.SetFirstFrequency(438.125m);
        channel.SetFirstTone("67.0");
        byte[] file;
        Assert.True(ProjectFile.TryExportProject(saved, out file));

        ConfigDocument opened;
        Assert.True(ProjectFile.TryOpenProject(null, "1234", file, out opened));
        DeviceIdentity a = saved.Project().Identity(), b = opened.Project().Identity();
        Assert.Same(a.GetBackend(), b.GetBackend());
        Assert.Equal(a.GetRange(), b.GetRange());
        Assert.Equal(a.GetFallbackRange(), b.GetFallbackRange());
        Assert.Equal("1234", b.GetPassword());
        Assert.Equal(a.GetSerial(), b.GetSerial());
        Assert.Equal(438.125m, opened.Project().Zones().First().GetEntries()[2].GetFirstFrequency());
        // Comparing the serialized bytes of both projects checks every serialized field, not only
        // the ones asserted above.
        Assert.Equal(ProjectFile.SerializeProject(saved), ProjectFile.SerializeProject(opened));
    }

    [Fact]
    public void ProjectOpensBesideAWindowThatIsNotAProject()
    {
        byte[] file;
        // Exported with an empty password.
        Assert.True(ProjectFile.TryExportProject(NewProject(string.Empty), out file));
        using (MainForm form = new MainForm())
        {
            // A plain Form child comes first. TryActivateOrLoadProject must still load the
            // project, giving two children.
            new Form { MdiParent = form }.Show();
            MethodInfo open = typeof(ProjectFile).GetMethod("TryActivateOrLoadProject", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True((bool)open.Invoke(null, new object[] { form, file, "opened" }));
            Assert.Equal(2, form.MdiChildren.Length);
        }
    }

    [Fact]
    public void WrongPasswordDoesNotDecrypt()
    {
        // The key is set from the password "1234". Forty zero bytes are sealed, and opening them
        // under the key from "4321" must give null.
        CodeplugProtocol.SetEncryptionKey("1234");
        byte[] sealedData = CodeplugProtocol.EncryptPayload(new byte[40]);
        CodeplugProtocol.SetEncryptionKey("4321");
        Assert.Null(CodeplugProtocol.DecryptPayload(sealedData));
    }

    [Fact]
    public void DamagedRecordIsRejected()
    {
        ConfigDocument doc = NewProject(string.Empty);
        byte[] records = ProjectFile.SerializeProject(doc);
        // The records go after 16 leading zero bytes, the layout ValidateRecords is called with
        // here.
        byte[] data = new byte[16 + records.Length];
        records.CopyTo(data, 16);
        MethodInfo validate = typeof(ProjectFile).GetMethod("ValidateRecords", BindingFlags.NonPublic | BindingFlags.Static);
        Assert.True((bool)validate.Invoke(null, new object[] { data, NewProject(string.Empty) }));
        // Flipping every bit of the last byte must turn the same check from true to false.
        data[data.Length - 1] ^= 0xFF;
        Assert.False((bool)validate.Invoke(null, new object[] { data, NewProject(string.Empty) }));
    }
}
