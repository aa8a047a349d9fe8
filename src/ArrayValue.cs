using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Refers to one element of an array by its index vector.
/// </summary>
internal sealed class ArrayValue : ElementHolder
{
    private Array data;
    private int[] indices;

    public Array Data()
    {
        return this.data;
    }

    public void Data(Array value)
    {
        this.data = value;
    }

    public int[] Indices()
    {
        return this.indices;
    }

    public void Indices(int[] value)
    {
        this.indices = value;
    }

    [SpecialName]
    public override object Element()
    {
        // Reads through the shared array, so changes made by any holder of it show here.
        return Data().GetValue(Indices());
    }

    [SpecialName]
    public override void Element(object value)
    {
        Data().SetValue(value, Indices());
    }

    public override ValueHolder2 Clone()
    {
        ArrayValue copy = new ArrayValue();
        copy.Data(Data());
        copy.Indices(Indices());
        // Shallow copy: the array and index array are shared with the original.
        copy.Extra(Extra());
        copy.Tag(Tag());
        return copy;
    }

    [SpecialName]
    public override ValueKind GetKind()
    {
        return ValueKind.ArrayElement;
    }

    public override ValueHolder2 Merge(ValueHolder2 source)
    {
        Tag(source.Tag());
        ValueKind kind = source.GetKind();
        checked
        {
            if (kind != ValueKind.ArrayElement)
            {
                // Only array-element values can be copied in; the tag is set before this check.
                throw new ArgumentOutOfRangeException();
            }

            ArrayValue other = (ArrayValue)source;
            Data(other.Data());
            Indices(other.Indices());
            Extra(other.Extra());
            return this;
        }
    }

    public override bool ValueEquals(ElementHolder value)
    {
        ArrayValue other = (ArrayValue)value;
        // Equal only when both refer to the very same array instance and IndexVector.AreEqual
        // holds for their indices; a value of another type throws on the cast.
        return Data() == other.Data() && IndexVector.AreEqual(Indices(), other.Indices());
    }
}
