using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

/// <summary>
/// Turns the document's sections and items into the codec's bytes (KeyStore reads them back). An
/// item is its values in declaration order, each at a fixed size, so that all items of one type
/// have one size and a record of several items splits evenly: a number at its own size, a text as
/// its length byte and 64 bytes, a list as its count and room for 64.
/// </summary>
internal static class Serializer
{
    internal const int TextBytes = 64;

    internal const int ListRoom = 64;

    /// <summary>The items that go in records of their own, not inside their section's record.</summary>
    private static readonly Type[] Items =
    {
        typeof(ShortMessageEntry), typeof(CatalogItem), typeof(NamedEntry), typeof(AnalogAddressEntry),
        typeof(CurveItem), typeof(Channel), typeof(ChannelEntry), typeof(DeviceProfile)
    };

    /// <summary>The 16-byte key of an identity: the model's code (8 bytes), its band (lower and
    /// upper, 16 bits each) and the model's place in the catalogue.</summary>
    public static byte[] Serialize(DeviceIdentity identity)
    {
        byte[] key = new byte[16];
        ModelDescriptor model = identity.GetBackend();
        byte[] code = Encoding.ASCII.GetBytes(model.ModelCode);
        Array.Copy(code, key, Math.Min(8, code.Length));
        ByteConverter.Convert((short)identity.GetRange().Lower()).CopyTo(key, 8);
        ByteConverter.Convert((short)identity.GetRange().Upper()).CopyTo(key, 10);
        key[12] = (byte)Array.IndexOf(KeyStore.Models(), model);
        return key;
    }

    /// <summary>The radio's serial (32 hex digits) as its 16 bytes; no serial gives 16 zeros.</summary>
    public static byte[] Serialize(string serial)
    {
        byte[] key = new byte[16];
        for (int n = 0; !string.IsNullOrEmpty(serial) && n < 16; n++)
        {
            key[n] = Convert.ToByte(serial.Substring(n * 2, 2), 16);
        }
        return key;
    }

    /// <summary>A password in 8 bytes.</summary>
    public static byte[] SerializePassword(string password)
    {
        byte[] p = new byte[8];
        Encoding.ASCII.GetBytes(password ?? string.Empty).CopyTo(p, 0);
        return p;
    }

    public static byte[] Serialize(byte address, object item)
    {
        MemoryStream m = new MemoryStream();
        BinaryWriter w = new BinaryWriter(m);
        foreach (FieldInfo f in Fields(item.GetType()))
        {
            Write(w, f.FieldType, f.GetValue(item));
        }
        return m.ToArray();
    }

    /// <summary>An item that needs the document: a zone also holds its channel count (the
    /// channels follow in their own records, zone by zone).</summary>
    public static byte[] Serialize(byte address, object item, ConfigDocument document)
    {
        byte[] b = Serialize(address, item);
        Channel zone = item as Channel;
        return zone == null ? b : b.Concat(ByteConverter.Convert((short)zone.GetEntries().Count)).ToArray();
    }

    /// <summary>The values of an item that the codec keeps, from the base type down, in
    /// declaration order: numbers, enums, texts, objects of the program that hold only such
    /// values, and lists or arrays of these (not the items, which have records of their own, nor
    /// the links to other parts of the document).</summary>
    internal static IEnumerable<FieldInfo> Fields(Type type)
    {
        return AllFields(type).Where(f => Kept(f.FieldType, new HashSet<Type>()));
    }

    private static IEnumerable<FieldInfo> AllFields(Type type)
    {
        List<Type> chain = new List<Type>();
        for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
        {
            chain.Insert(0, t);
        }
        return chain.SelectMany(t => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
            .OrderBy(f => f.MetadataToken));
    }

    private static bool Kept(Type t, HashSet<Type> path)
    {
        Type e = ElementOf(t);
        if (Array.IndexOf(Items, e ?? t) >= 0)
        {
            return false;
        }
        if (Scalar(t) || (e != null && ElementOf(e) == null && Kept(e, path)))
        {
            return true;
        }
        if (e != null || !t.IsClass || t.IsAbstract || t.Assembly != typeof(Serializer).Assembly || !path.Add(t))
        {
            return false;
        }
        bool kept = AllFields(t).All(f => Kept(f.FieldType, path));
        path.Remove(t);
        return kept;
    }

    internal static bool Scalar(Type t)
    {
        return t.IsPrimitive || t.IsEnum || t == typeof(decimal) || t == typeof(string);
    }

    internal static Type ElementOf(Type t)
    {
        if (t.IsArray)
        {
            return t.GetElementType();
        }
        return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
    }

    /// <summary>A value at its type's fixed size; a missing object as its type's defaults.</summary>
    private static void Write(BinaryWriter w, Type t, object v)
    {
        Type e = ElementOf(t);
        if (Scalar(t))
        {
            Put(w, t, v);
        }
        else if (e != null)
        {
            IList list = (IList)v ?? new object[0];
            if (list.Count > ListRoom)
            {
                throw new ArgumentException(t.Name);
            }
            w.Write((short)list.Count);
            for (int n = 0; n < ListRoom; n++)
            {
                Write(w, e, n < list.Count ? list[n] : e.IsValueType ? Activator.CreateInstance(e) : null);
            }
        }
        else
        {
            foreach (FieldInfo f in Fields(t))
            {
                Write(w, f.FieldType, v == null ? (f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null) : f.GetValue(v));
            }
        }
    }

    private static void Put(BinaryWriter w, Type t, object v)
    {
        if (t.IsEnum)
        {
            t = Enum.GetUnderlyingType(t);
            v = Convert.ChangeType(v, t);
        }
        if (t == typeof(string))
        {
            byte[] s = v == null ? new byte[0] : Encoding.UTF8.GetBytes((string)v);
            if (s.Length > TextBytes)
            {
                throw new ArgumentException((string)v);
            }
            w.Write(v == null ? (byte)0xFF : (byte)s.Length);
            w.Write(s);
            w.Write(new byte[TextBytes - s.Length]);
        }
        else if (t == typeof(bool)) w.Write((bool)v);
        else if (t == typeof(byte)) w.Write((byte)v);
        else if (t == typeof(sbyte)) w.Write((sbyte)v);
        else if (t == typeof(short)) w.Write((short)v);
        else if (t == typeof(ushort)) w.Write((ushort)v);
        else if (t == typeof(char)) w.Write((ushort)(char)v);
        else if (t == typeof(int)) w.Write((int)v);
        else if (t == typeof(uint)) w.Write((uint)v);
        else if (t == typeof(long)) w.Write((long)v);
        else if (t == typeof(ulong)) w.Write((ulong)v);
        else if (t == typeof(float)) w.Write((float)v);
        else if (t == typeof(double)) w.Write((double)v);
        else w.Write((decimal)v);
    }
}
