using System;
using System.Reflection;
using System.Runtime.CompilerServices;

/// <summary>
/// Holds a method reference as a value; the kind it reports is always ValueKind.Method.
/// </summary>
internal sealed class MethodReference : ValueHolder2
{
    private MethodBase method;

    public MethodBase Method()
    {
        return method;
    }

    public void Method(MethodBase value)
    {
        method = value;
    }

    public IntPtr FunctionPointer()
    {
        // Resolves the native entry point through the method handle, so a null method throws here.
        return Method().MethodHandle.GetFunctionPointer();
    }

    [SpecialName]
    public override object GetObjectValue()
    {
        return Method();
    }

    [SpecialName]
    public override void SetValue(object value)
    {
        Method((MethodBase)value);
    }

    [SpecialName]
    public override ValueKind GetKind()
    {
        return ValueKind.Method;
    }

    public override ValueHolder2 Merge(ValueHolder2 source)
    {
        // The tag is taken from the source before the kind check, so it is overwritten even
        // when the merge then throws.
        Tag(source.Tag());
        ValueKind kind = source.GetKind();
        checked
        {
            if (kind != ValueKind.Method)
            {
                // Only another method reference can be merged in; any other kind is rejected.
                throw new ArgumentOutOfRangeException();
            }

            Method(((MethodReference)source).Method());
            return this;
        }
    }

    public override ValueHolder2 Clone()
    {
        // Shallow copy: both copies share the same MethodBase instance.
        MethodReference copy = new MethodReference();
        copy.Method(method);
        copy.Tag(Tag());
        return copy;
    }
}
