using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;

/// <summary>
/// Reads the codec's bytes (written by Serializer) back into a document: the identity from its
/// 16-byte key, and each section or item from its record, found by the section's address. A list
/// item whose id the document already holds is filled in place, as the XML import does; any other
/// is added.
/// </summary>
internal static class KeyStore
{
    /// <summary>The channel count of each zone read, for the channel records that follow.</summary>
    private static readonly ConditionalWeakTable<Channel, StrongBox<int>> zoneSizes = new ConditionalWeakTable<Channel, StrongBox<int>>();

    /// <summary>The models an identity can name, in the order of the key's catalogue place.</summary>
    internal static ModelDescriptor[] Models()
    {
        List<ModelDescriptor> models = new List<ModelDescriptor>(ModelCatalog.SortedGroups());
        models.AddRange(new[] { ModelCatalog.GetDefaultModel(), ModelCatalog.GetAltModel(), ModelCatalog.GetFourthModel() });
        return models.ToArray();
    }

    /// <summary>The identity from its 16-byte key: a catalogue model with that code and one of
    /// its bands (also its frequency limits, as in a new document).</summary>
    public static bool Decode(byte[] key, out DeviceIdentity identity)
    {
        identity = null;
        ModelDescriptor[] models = Models();
        if (key == null || key.Length != 16 || key[12] >= models.Length)
        {
            return false;
        }
        ModelDescriptor model = models[key[12]];
        Dimensions band = new Dimensions(ByteConverter.Convert(key, 8), ByteConverter.Convert(key, 10));
        byte[] code = new byte[8];
        Array.Copy(Encoding.ASCII.GetBytes(model.ModelCode), code, Math.Min(8, model.ModelCode.Length));
        for (int n = 0; n < 8; n++)
        {
            if (code[n] != key[n])
            {
                return false;
            }
        }
        if (Array.IndexOf(model.GetRanges(), band) < 0)
        {
            return false;
        }
        identity = new DeviceIdentity(model);
        identity.SetRange(band);
        identity.SetFallbackRange(band);
        return true;
    }

    /// <summary>General, button, menu, GPS, signaling and scan settings; a short message, a
    /// receive group, a zone or a scan list.</summary>
    public static bool Decode(byte address, byte[] data, ConfigDocument document)
    {
        try
        {
            ProjectData p = document.Project();
            if (address == p.GeneralSettingsAddress()) Fill(p.GeneralSettings(), data);
            else if (address == p.ButtonSettingsAddress()) Fill(p.ButtonSettings(), data);
            else if (address == p.MenuSettingsAddress()) Fill(p.MenuSettings(), data);
            else if (address == p.GpsSettingsAddress()) Fill(p.GpsSettings(), data);
            else if (address == p.SignalingSystemAddress()) Fill(p.SignalingSystem(), data);
            else if (address == p.ScanSettingsAddress()) Fill(p.ScanSettings(), data);
            else if (address == p.ShortMessageAddress())
            {
                ShortMessageEntry read = Fill(new ShortMessageEntry(), data);
                ShortMessageEntry item = p.ShortMessages().GetEntry(read.ID);
                if (item == null) p.ShortMessages().Entries().Add(read); else Fill(item, data);
            }
            else if (address == p.RxGroupAddress())
            {
                CurveItem read = Fill(new CurveItem(), data);
                CurveItem item = p.RxGroups().Find(read.ID);
                if (item == null) p.RxGroups().Add(read); else Fill(item, data);
            }
            else if (address == p.ZoneAddress())
            {
                Channel zone = Fill(new Channel(), data);
                p.Zones().Add(zone);
                zoneSizes.Add(zone, new StrongBox<int>(ByteConverter.Convert(data, data.Length - 2)));
            }
            else if (address == p.ScanAddress())
            {
                DeviceProfile read = Fill(new DeviceProfile(), data);
                read.SetScanLists(p.ScanLists());
                p.ScanLists().Lists().Add(read);
            }
            else return false;
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>An analog or a digital address.</summary>
    public static bool Decode(byte address, byte[] data, SignalTypes type, ConfigDocument document)
    {
        try
        {
            AnalogAddressEntry read = Fill(new AnalogAddressEntry(), data);
            AnalogAddressEntry entry = document.Project().Signals().Find(type, read.ID);
            if (entry == null) document.Project().Signals().Add(read); else Fill(entry, data);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>An MDC item, or a channel (into the first zone read that is not yet full).</summary>
    public static bool DecodeMdcOrChannel(byte address, byte[] data, ConfigDocument document)
    {
        try
        {
            ProjectData p = document.Project();
            if (address == p.MdcAddress())
            {
                CatalogItem read = Fill(new CatalogItem(), data);
                CatalogItem item = p.SignalingSystem().FindItem(read.ID);
                if (item == null) p.SignalingSystem().Add(read); else Fill(item, data);
                return true;
            }
            foreach (Channel zone in p.Zones())
            {
                StrongBox<int> size;
                if (zoneSizes.TryGetValue(zone, out size) && zone.GetEntries().Count < size.Value)
                {
                    zone.GetEntries().Add(Fill(new ChannelEntry(), data));
                    return true;
                }
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>A digital red alert entry.</summary>
    public static bool DecodeDigitalRedAlert(byte address, byte[] data, ConfigDocument document)
    {
        try
        {
            NamedEntry read = Fill(new NamedEntry(), data);
            NamedEntry entry = document.Project().SignalingSystem().FindEntry(read.ID);
            if (entry == null) document.Project().SignalingSystem().Add(read); else Fill(entry, data);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>Sets the item's values from its bytes, in Serializer's order and sizes.</summary>
    private static T Fill<T>(T item, byte[] data)
    {
        BinaryReader r = new BinaryReader(new MemoryStream(data));
        foreach (FieldInfo f in Serializer.Fields(item.GetType()))
        {
            f.SetValue(item, Read(r, f.FieldType));
        }
        return item;
    }

    private static object Read(BinaryReader r, Type t)
    {
        Type e = Serializer.ElementOf(t);
        if (Serializer.Scalar(t))
        {
            return Get(r, t);
        }
        if (e == null)
        {
            object item = FormatterServices.GetUninitializedObject(t);
            foreach (FieldInfo f in Serializer.Fields(t))
            {
                f.SetValue(item, Read(r, f.FieldType));
            }
            return item;
        }
        int count = r.ReadInt16();
        IList list = t.IsArray ? (IList)Array.CreateInstance(e, count) : (IList)Activator.CreateInstance(t);
        for (int n = 0; n < Serializer.ListRoom; n++)
        {
            object v = Read(r, e);
            if (n < count)
            {
                if (t.IsArray) list[n] = v; else list.Add(v);
            }
        }
        return list;
    }

    private static object Get(BinaryReader r, Type t)
    {
        if (t.IsEnum)
        {
            return Enum.ToObject(t, Get(r, Enum.GetUnderlyingType(t)));
        }
        if (t == typeof(string))
        {
            int length = r.ReadByte();
            byte[] s = r.ReadBytes(Serializer.TextBytes);
            return length == 0xFF ? null : Encoding.UTF8.GetString(s, 0, length);
        }
        if (t == typeof(bool)) return r.ReadBoolean();
        if (t == typeof(byte)) return r.ReadByte();
        if (t == typeof(sbyte)) return r.ReadSByte();
        if (t == typeof(short)) return r.ReadInt16();
        if (t == typeof(ushort)) return r.ReadUInt16();
        if (t == typeof(char)) return (char)r.ReadUInt16();
        if (t == typeof(int)) return r.ReadInt32();
        if (t == typeof(uint)) return r.ReadUInt32();
        if (t == typeof(long)) return r.ReadInt64();
        if (t == typeof(ulong)) return r.ReadUInt64();
        if (t == typeof(float)) return r.ReadSingle();
        if (t == typeof(double)) return r.ReadDouble();
        return r.ReadDecimal();
    }
}
