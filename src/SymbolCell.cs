/// <summary>
/// Sealed ValueHolder2 subclass whose only addition is one private character field.
/// </summary>
internal sealed class SymbolCell : ValueHolder2
{
    private char symbol;
}
