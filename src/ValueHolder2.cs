using System;

/// <summary>
/// Base of the value holders: a tag, the kind of value held, and copying between holders.
/// </summary>
internal abstract class ValueHolder2
{
    private object tag;

    public object Tag()
    {
        return this.tag;
    }

    public void Tag(object value)
    {
        this.tag = value;
    }

    public virtual ValueKind GetKind()
    {
        throw new NotSupportedException();
    }

    public virtual object GetObjectValue()
    {
        throw new NotSupportedException();
    }

    public virtual void SetValue(object value)
    {
        throw new NotSupportedException();
    }

    public virtual ValueHolder2 Clone()
    {
        throw new NotSupportedException();
    }

    public virtual ValueHolder2 Merge(ValueHolder2 source)
    {
        throw new NotSupportedException();
    }
}

/// <summary>
/// A holder that refers to an element stored elsewhere.
/// </summary>
internal abstract class ElementHolder : ValueHolder2
{
    private object extra;

    public object Extra()
    {
        return this.extra;
    }

    public void Extra(object value)
    {
        this.extra = value;
    }

    public abstract object Element();

    public abstract void Element(object value);

    public abstract bool ValueEquals(ElementHolder value);
}

/// <summary>
/// A holder that refers to another holder.
/// </summary>
internal abstract class HolderReference : ValueHolder2
{
}

internal enum ValueKind
{
    BoolHolder,
    Int16,
    Int32,
    Int64,
    UInt64,
    Single,
    UInt32,
    Double,
    DateTime,
    Decimal,
    Boolean,
    IntPtr,
    UIntPtr,
    FloatHolder,
    DoubleHolder,
    ArrayElement,
    Method,
    Holder
}

internal static class IndexVector
{
    /// <summary>
    /// True when both index vectors have the same length and the same index at each position.
    /// </summary>
    public static bool AreEqual(int[] a, int[] b)
    {
        if (a.Length != b.Length)
        {
            return false;
        }
        for (int n = 0; n < a.Length; n++)
        {
            if (a[n] != b[n])
            {
                return false;
            }
        }
        return true;
    }
}
