/// <summary>
/// Holds a reference to another ValueHolder2; its kind is ValueKind.Holder.
/// </summary>
internal sealed class ValueHolder : HolderReference
{
    private ValueHolder2 target;

    public ValueHolder2 Target()
    {
        return target;
    }

    public void Target(ValueHolder2 value)
    {
        target = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override ValueKind GetKind()
    {
        return ValueKind.Holder;
    }

    public override ValueHolder2 Merge(ValueHolder2 source)
    {
        Tag(source.Tag());
        ValueKind kind = source.GetKind();
        checked
        {
            if (kind != ValueKind.Holder)
            {
                // Only holder values can be copied in, but the tag has already been taken from the
                // source.
                throw new System.ArgumentOutOfRangeException();
            }

            Target(((ValueHolder)source).Target());
            return this;
        }
    }

    public override ValueHolder2 Clone()
    {
        ValueHolder copy = new ValueHolder();
        // The copy points at the same target, not a clone of it.
        copy.Target(Target());
        copy.Tag(Tag());
        return copy;
    }
}
