/// <summary>
/// One shared zero-length array per element type, created once per closed generic type.
/// </summary>
internal static class EmptyArray<T>
{
	public static readonly T[] Empty = new T[0];
}
