/*
 * Exports a filled project and imports it back. ProjectFile's private static readers are called by
 * reflection. A document is created from the first catalogued model and its first range, and given
 * values in every section. It is exported to a temporary file, then read back in the order the
 * import needs: decrypt, read the model info, create a matching document, then fill each section
 * of its project. Finally each value set before export is compared with the one read back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Xunit;

public class XmlProjectTests
{
    /// <summary>
    /// Finds a non-public static method of ProjectFile by name. Invoke writes out parameters back
    /// into the args array, which is how callers read results from the array they passed.
    /// </summary>
    private static object Call(string name, params object[] args)
    {
        MethodInfo method = typeof(ProjectFile).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static);
        return method.Invoke(null, args);
    }

    private static string ExportToFile(ConfigDocument document)
    {
        byte[] data;
        Assert.True(ProjectFile.TryExportXml(document, out data));
        string file = Path.GetTempFileName();
        File.WriteAllBytes(file, data);
        return file;
    }

    /// <summary>
    /// Decrypts the file with the password and reads it back as ImportProjectFile does once the
    /// model dialog has confirmed the file's model and band.
    /// </summary>
    private static ConfigDocument Import(string file, string password)
    {
        // After the call, slot 3 holds the decrypted XML bytes, written back as an out value.
        object[] decrypt = { null, password, file, null };
        Assert.True((bool)Call("DecryptProjectFile", decrypt));
        XmlDocument doc = new XmlDocument();
        doc.Load(new MemoryStream((byte[])decrypt[3]));
        // ReadProjectInfo fills slots 1 and 2 with the model and the range that the new document
        // is created from.
        object[] info = { doc, null, null };
        Assert.True((bool)Call("ReadProjectInfo", info));
        ConfigDocument document = ConfigDocument.Create((ModelDescriptor)info[1], (Dimensions)info[2], true);
        ProjectData p = document.Project();
        XmlNode root = doc.DocumentElement;
        // The signaling node is looked up here because LoadBoolOptions takes that node, not the
        // whole document.
        XmlNode signaling = root.SelectSingleNode(ResourceStringLoader.LookupString(-833888430));
        // Each reader gets the project section, a freshly created options or capabilities object
        // and that section's address.
        Assert.True((bool)Call("ReadChannelSettings", doc, p.GeneralSettings(), new ChannelCapabilities(), p.GeneralSettingsAddress()));
        Assert.True((bool)Call("LoadDeviceSettings", doc, p.ButtonSettings(), new ProfileOptions(), new FieldSchema(), p.ButtonSettingsAddress()));
        Assert.True((bool)Call("ReadItems", doc, p.ScanSettings(), new ItemSet(), p.ScanSettingsAddress()));
        Assert.True((bool)Call("LoadBoolOptions", signaling, p.SignalingSystem(), new BoolOptions()));
        Assert.True((bool)Call("ReadModules", doc, p.RxGroups(), p.RxGroupAddress()));
        // ReadChannels must run before the loop below, which finds each channel by number among
        // the entries it placed in the zones.
        Assert.True((bool)Call("ReadChannels", root.SelectSingleNode(ResourceStringLoader.LookupString(-833888646)), p.ChannelCount(), p.Zones(), new ChannelContext()));
        foreach (XmlNode node in root.SelectSingleNode(ResourceStringLoader.LookupString(-833888600)).ChildNodes)
        {
            ChannelEntry entry = p.Zones().FindEntry(int.Parse(node[ResourceStringLoader.LookupString(-833885957)].InnerText));
            entry.Tag = node[ResourceStringLoader.LookupString(-833885970)].InnerText;
            // The parsed type picks the reader: Digital and Analog have their own rules, and every
            // other type uses the mixed rules.
            entry.Type = (SignalTypes)Enum.Parse(typeof(SignalTypes), node[ResourceStringLoader.LookupString(-833888626)].InnerText);
            if (entry.Type == SignalTypes.Digital)
                Assert.True((bool)Call("ReadCompactSettings", node, entry, p.GetDigitalRules()));
            else if (entry.Type == SignalTypes.Analog)
                Assert.True((bool)Call("ReadExtendedSettings", node, entry, p.GetAnalogRules()));
            else
                Assert.True((bool)Call("ReadSettingsVariant", node, entry, p.GetMixedRules()));
        }
        XmlNode lists = root.SelectSingleNode(ResourceStringLoader.LookupString(-833888537));
        foreach (XmlNode node in lists.SelectNodes(ResourceStringLoader.LookupString(-833888566)))
        {
            // Each list is added to the project before it is read, so lists keep the order of
            // their nodes.
            DeviceProfile list = new DeviceProfile();
            p.ScanLists().Lists().Add(list);
            Assert.True((bool)Call("ReadDevice", node, list, new BaseCapabilities()));
        }
        return document;
    }

    [Fact]
    public void ExportedDocumentImportsBackWithItsValues()
    {
        ModelDescriptor model = ModelCatalog.SortedGroups()[0];
        Dimensions range = model.GetRanges()[0];
        ConfigDocument document = ConfigDocument.Create(model, range, true);
        ProjectData p = document.Project();
        // The same string is given to Import as the password for decryption.
        p.GeneralSettings().ProductPassword = "secret";
        p.GeneralSettings().DeviceName = "Base";
        p.GeneralSettings().ServerPort = 5060;
        p.GeneralSettings().ServerEnable = true;
        p.ButtonSettings().SetNumber(3);
        p.ButtonSettings().MainLevel().SetPrimary(7);
        p.ButtonSettings().Levels()[4].SetCall(11);
        p.ButtonSettings().AuxLevels()[2].SetSecondary(9);
        p.ScanSettings().SetLimit(42);
        p.SignalingSystem().SetLockState(true);
        p.SignalingSystem().SetLockLevel(5);
        CurveItem group = new CurveItem();
        group.ID = 2;
        group.Name = "Group";
        group.AddValue(6);
        p.RxGroups().Add(group);
        // Single requires exactly one zone. The entry at index 1 is found again on import as entry
        // number 2.
        ChannelEntry channel = p.Zones().Single().GetEntries()[1];
        channel.Tag = "Ch2";
        channel.Type = SignalTypes.Analog;
        channel.SetValue03(12);
        channel.SetFlag05(true);
        DeviceProfile list = new DeviceProfile();
        list.ID = 1;
        list.Name = "Scan";
        list.AddCode(4);
        p.ScanLists().Lists().Add(list);

        // The file is held open for reading elsewhere, as a viewer may: the import only reads it.
        string file = ExportToFile(document);
        ConfigDocument imported;
        using (File.OpenRead(file))
            imported = Import(file, "secret");

        ProjectData q = imported.Project();
        // The model is compared by its code and the range by equality, since the imported document
        // builds its own objects.
        Assert.Equal(model.ModelCode, q.Identity().GetBackend().ModelCode);
        Assert.Equal(range, q.Identity().GetRange());
        Assert.Equal("secret", q.GeneralSettings().ProductPassword);
        Assert.Equal("Base", q.GeneralSettings().DeviceName);
        Assert.Equal(5060, q.GeneralSettings().ServerPort);
        Assert.True(q.GeneralSettings().ServerEnable);
        Assert.Equal(3, q.ButtonSettings().Number());
        Assert.Equal(7, q.ButtonSettings().MainLevel().Primary());
        Assert.Equal(11, q.ButtonSettings().Levels()[4].Call());
        Assert.Equal(9, q.ButtonSettings().AuxLevels()[2].Secondary());
        Assert.Equal(42, q.ScanSettings().Limit());
        Assert.True(q.SignalingSystem().LockState());
        Assert.Equal(5, q.SignalingSystem().LockLevel());
        CurveItem readGroup = q.RxGroups().Find(2);
        Assert.Equal("Group", readGroup.Name);
        Assert.Equal(6, readGroup[0]);
        ChannelEntry readChannel = q.Zones().FindEntry(2);
        Assert.Equal("Ch2", readChannel.Tag);
        Assert.Equal(SignalTypes.Analog, readChannel.Type);
        Assert.Equal(12, readChannel.GetValue03());
        Assert.True(readChannel.GetFlag05());
        DeviceProfile readList = q.ScanLists().Lists().Single();
        Assert.Equal("Scan", readList.Name);
        // The code added to the list is expected at its last index.
        Assert.Equal(4, readList[readList.CodeCount() - 1]);
    }
}
