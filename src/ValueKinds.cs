/*
 * Wraps single primitive values as immutable ValueHolder2 objects, one sealed class per value
 * type. Each pairs a readonly field and a typed getter with a GetKind override that returns its
 * own ValueKind member, so callers read GetKind before casting to the matching class. None
 * overrides GetObjectValue, SetValue, Clone or Merge, so calling them through the base type throws
 * NotSupportedException. Only the inherited Tag can change after construction.
 */
using System;

// The value kinds UInt32Value.Merge reads; DateTimeValue holds its time as ticks.

internal sealed class BoolHolder : ValueHolder2
{
    /// <summary>
    /// Set once in the constructor; a different value needs a new holder, since SetValue is not
    /// overridden.
    /// </summary>
    private readonly bool value;

    public BoolHolder(bool value)
    {
        this.value = value;
    }

    public bool GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.BoolHolder;
    }
}

internal sealed class Int16Value : ValueHolder2
{
    private readonly short value;

    public Int16Value(short value)
    {
        this.value = value;
    }

    public short GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.Int16;
    }
}

internal sealed class Int32Value : ValueHolder2
{
    private readonly int value;

    public Int32Value(int value)
    {
        this.value = value;
    }

    public int GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.Int32;
    }
}

internal sealed class Int64Value : ValueHolder2
{
    private readonly long value;

    public Int64Value(long value)
    {
        this.value = value;
    }

    public long GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.Int64;
    }
}

/// <summary>
/// Kept apart from Int64Value: values above long.MaxValue, such as 18446744073709551615, fit only
/// here.
/// </summary>
internal sealed class UInt64Value : ValueHolder2
{
    private readonly ulong value;

    public UInt64Value(ulong value)
    {
        this.value = value;
    }

    public ulong GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.UInt64;
    }
}

internal sealed class SingleValue : ValueHolder2
{
    private readonly float value;

    public SingleValue(float value)
    {
        this.value = value;
    }

    public float GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.Single;
    }
}

internal sealed class DoubleValue : ValueHolder2
{
    private readonly double value;

    public DoubleValue(double value)
    {
        this.value = value;
    }

    public double GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.Double;
    }
}

/// <summary>
/// The long is returned exactly as stored; nothing here checks it against the range DateTime
/// accepts.
/// </summary>
internal sealed class DateTimeValue : ValueHolder2
{
    private readonly long value;

    public DateTimeValue(long value)
    {
        this.value = value;
    }

    public long GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.DateTime;
    }
}

internal sealed class DecimalValue : ValueHolder2
{
    private readonly decimal value;

    public DecimalValue(decimal value)
    {
        this.value = value;
    }

    public decimal GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.Decimal;
    }
}

/// <summary>
/// BoolHolder and BooleanValue both hold a bool but report different kinds, so a switch on GetKind
/// must handle both cases to accept either holder.
/// </summary>
internal sealed class BooleanValue : ValueHolder2
{
    private readonly bool value;

    public BooleanValue(bool value)
    {
        this.value = value;
    }

    public bool GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.Boolean;
    }
}

/// <summary>
/// The held IntPtr follows the process: 4 bytes in a 32-bit process, 8 in a 64-bit one.
/// </summary>
internal sealed class IntPtrValue : ValueHolder2
{
    private readonly IntPtr value;

    public IntPtrValue(IntPtr value)
    {
        this.value = value;
    }

    public IntPtr GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.IntPtr;
    }
}

internal sealed class UIntPtrValue : ValueHolder2
{
    private readonly UIntPtr value;

    public UIntPtrValue(UIntPtr value)
    {
        this.value = value;
    }

    public UIntPtr GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.UIntPtr;
    }
}

/// <summary>
/// Holds a float like SingleValue, yet reports FloatHolder, so two holders of the same number
/// differ in kind.
/// </summary>
internal sealed class FloatHolder : ValueHolder2
{
    private readonly float value;

    public FloatHolder(float value)
    {
        this.value = value;
    }

    public float GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.FloatHolder;
    }
}

/// <summary>
/// Same split as FloatHolder: a double held here reports DoubleHolder, not Double.
/// </summary>
internal sealed class DoubleHolder : ValueHolder2
{
    private readonly double value;

    public DoubleHolder(double value)
    {
        this.value = value;
    }

    public double GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.DoubleHolder;
    }
}
