/*
 * Wraps one uint as a ValueHolder2 variant whose kind is UInt32. SetValue(object) unboxes several
 * numeric types by exact type and narrows them with casts, and sends anything else to
 * Convert.ToUInt32. Merge takes another holder's tag, then picks a conversion by that holder's
 * ValueKind and stores the result. Clone copies both value and tag into a new instance. In the
 * default unchecked context the casts wrap or truncate, while the Convert paths round and throw on
 * overflow.
 */
using System;

internal sealed class UInt32Value : ValueHolder2
{
	private uint value;

	public uint GetValue()
	{
		return this.value;
	}

	public void SetValue(uint value)
	{
		this.value = value;
	}

	public override object GetObjectValue()
	{
		return GetValue();
	}

	/// <summary>
	/// Type tests match the exact boxed type. In the default unchecked context, int -1 becomes
	/// 4294967295, and double 3.9 truncates to 3.
	/// </summary>
	public override void SetValue(object value)
	{
		if (value is short)
		{
			SetValue((uint)(short)value);
			return;
		}
		if (value is int)
		{
			SetValue((uint)(int)value);
			return;
		}
		if (value is long)
		{
			SetValue((uint)(long)value);
			return;
		}
		if (value is ulong)
		{
			SetValue((uint)(ulong)value);
			return;
		}
		if (value is float)
		{
			SetValue((uint)(float)value);
			return;
		}
		if (value is double)
		{
			SetValue((uint)(double)value);
			return;
		}
		// Other types, such as byte, bool or string, go through Convert.ToUInt32. It returns 0 for
		// null and throws on values that are out of range or cannot be parsed, instead of
		// wrapping.
		SetValue(Convert.ToUInt32(value));
	}

	public override ValueHolder2 Clone()
	{
		UInt32Value copy = new UInt32Value();
		copy.SetValue(this.value);
		// Carries this holder's tag onto the copy, so the clone matches in both value and tag.
		copy.Tag(Tag());
		return copy;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.UInt32;
	}

	public override ValueHolder2 Merge(ValueHolder2 other)
	{
		// The tag is taken before the kind is checked, so an unsupported kind still changes this
		// holder's tag before the exception.
		Tag(other.Tag());
		switch (other.GetKind())
		{
			case ValueKind.BoolHolder:
				// Converts the value to a byte and then widens it to uint.
				SetValue(Convert.ToByte(((BoolHolder)other).GetValue()));
				break;
			case ValueKind.Int16:
				SetValue((uint)((Int16Value)other).GetValue());
				break;
			case ValueKind.Int32:
				SetValue((uint)((Int32Value)other).GetValue());
				break;
			case ValueKind.Int64:
				SetValue((uint)((Int64Value)other).GetValue());
				break;
			case ValueKind.UInt64:
				SetValue((uint)((UInt64Value)other).GetValue());
				break;
			case ValueKind.Single:
				SetValue((uint)((SingleValue)other).GetValue());
				break;
			case ValueKind.UInt32:
				SetValue(((UInt32Value)other).GetValue());
				break;
			case ValueKind.Double:
				SetValue((uint)((DoubleValue)other).GetValue());
				break;
			case ValueKind.DateTime:
				SetValue((uint)((DateTimeValue)other).GetValue());
				break;
			case ValueKind.Decimal:
				// Convert rounds a decimal to the nearest integer, with ties going to even, so 2.5
				// gives 2, and it throws when the value is outside the uint range.
				SetValue(Convert.ToUInt32(((DecimalValue)other).GetValue()));
				break;
			case ValueKind.Boolean:
				// Boolean values become 1 for true and 0 for false.
				SetValue(Convert.ToUInt32(((BooleanValue)other).GetValue()));
				break;
			case ValueKind.IntPtr:
				// The value is narrowed to int before uint, so the result keeps only the low 32
				// bits.
				SetValue((uint)(int)((IntPtrValue)other).GetValue());
				break;
			case ValueKind.UIntPtr:
				SetValue((uint)((UIntPtrValue)other).GetValue());
				break;
			case ValueKind.FloatHolder:
				SetValue((uint)((FloatHolder)other).GetValue());
				break;
			case ValueKind.DoubleHolder:
				SetValue((uint)((DoubleHolder)other).GetValue());
				break;
			default:
				// Any kind not listed above ends here, after the tag has already been overwritten.
				throw new ArgumentOutOfRangeException();
		}
		// Returns the receiver itself, so Merge changes this holder in place rather than producing
		// a new one.
		return this;
	}
}
