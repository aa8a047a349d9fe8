using System.Reflection;
using Xunit;

public class ProjectFileTests
{
    private static ConfigDocument NewProject(string password)
    {
        ModelDescriptor model = ModelCatalog.SortedGroups()[1];
        ConfigDocument doc = ConfigDocument.Create(model, model.GetRanges()[1], true);
        doc.GetProjectData().GetContent().SetPassword(password);
        return doc;
    }

    [Fact]
    public void SavedProjectOpensWithItsPasswordModelBandAndValues()
    {
        ConfigDocument saved = NewProject("1234");
        byte[] file;
        Assert.True(ProjectFile.TryExportProject(saved, out file));

        ConfigDocument opened;
        Assert.True(ProjectFile.TryOpenProject(null, "1234", file, out opened));
        DeviceIdentity a = saved.GetProjectData().GetContent(), b = opened.GetProjectData().GetContent();
        Assert.Same(a.GetModel(), b.GetModel());
        Assert.Equal(a.GetRange(), b.GetRange());
        Assert.Equal("1234", b.GetPassword());
        Assert.Equal(ProjectFile.SerializeProject(saved), ProjectFile.SerializeProject(opened));
    }

    [Fact]
    public void WrongPasswordDoesNotDecrypt()
    {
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
        byte[] data = new byte[16 + records.Length];
        records.CopyTo(data, 16);
        MethodInfo validate = typeof(ProjectFile).GetMethod("ValidateRecords", BindingFlags.NonPublic | BindingFlags.Static);
        Assert.True((bool)validate.Invoke(null, new object[] { data, NewProject(string.Empty) }));
        data[data.Length - 1] ^= 0xFF;
        Assert.False((bool)validate.Invoke(null, new object[] { data, NewProject(string.Empty) }));
    }
}
