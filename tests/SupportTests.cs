/*
 * Tests the value conversions of UInt32Value's Merge and SetValue, element access and equality in
 * ArrayValue, a write and read back through XorStream with one key, and Ascii85Decoder on text, on
 * the zero-group shorthand and on a bad character. Each fact builds its own objects, so the facts
 * share no state and can run in any order.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

public class SupportTests
{
    [Fact]
    public void UInt32ValueMergeConvertsEachKindItTakes()
    {
        // A source of the target's own kind, holding 7, to show that such a merge copies the value
        // unchanged.
        UInt32Value same = new UInt32Value();
        same.SetValue(7u);
        ValueHolder2[] sources =
        {
            new BoolHolder(true), new Int16Value(-1), new Int32Value(-2), new Int64Value(0x100000005L),
            new UInt64Value(0x100000006UL), new SingleValue(3.9f), same, new DoubleValue(4.9),
            new DateTimeValue(0x100000009L), new DecimalValue(2.5m), new DecimalValue(3.5m),
            new BooleanValue(true), new IntPtrValue(new IntPtr(-3)), new UIntPtrValue(new UIntPtr(6u)),
            new FloatHolder(2.7f), new DoubleHolder(8.99)
        };
        // Paired with sources by index. Signed values wrap: Int16 -1 gives 0xFFFFFFFF. Wide
        // integers keep their low 32 bits: 0x100000005 gives 5. Floating values truncate: 3.9
        // gives 3 and 8.99 gives 8. Decimals round half to even: 2.5 gives 2 and 3.5 gives 4.
        uint[] expected = { 1, 0xFFFFFFFF, 0xFFFFFFFE, 5, 6, 3, 7, 4, 9, 2, 4, 1, 0xFFFFFFFD, 6, 2, 8 };
        for (int n = 0; n < sources.Length; n++)
        {
            UInt32Value target = new UInt32Value();
            // The tag is set on the source and checked on the target, so Merge must carry the tag
            // across as well as the value.
            sources[n].Tag("tag" + n);
            // Merge returns the target itself, not a new object.
            Assert.Same(target, target.Merge(sources[n]));
            Assert.Equal(expected[n], target.GetValue());
            Assert.Equal("tag" + n, target.Tag());
        }
    }

    [Fact]
    public void UInt32ValueMergeRejectsAKindItDoesNotTakeAfterTakingItsTag()
    {
        UInt32Value target = new UInt32Value();
        target.SetValue(5u);
        MethodReference method = new MethodReference();
        method.Tag("method");
        // The rejected merge leaves the value 5 in place but has already copied the tag.
        Assert.Throws<ArgumentOutOfRangeException>(() => target.Merge(method));
        Assert.Equal(5u, target.GetValue());
        Assert.Equal("method", target.Tag());
    }

    [Fact]
    public void UInt32ValueSetValueTruncatesWrapsAndConvertsTheRest()
    {
        UInt32Value target = new UInt32Value();
        target.SetValue((object)(short)-1);
        Assert.Equal(0xFFFFFFFFu, target.GetObjectValue());
        target.SetValue((object)0x100000002L);
        Assert.Equal(2u, target.GetValue());
        target.SetValue((object)3.9);
        Assert.Equal(3u, target.GetValue());
        target.SetValue((object)2.5m);
        Assert.Equal(2u, target.GetValue());
        // Decimal is range checked, so -1m throws, while the boxed short -1 above wraps to
        // 0xFFFFFFFF.
        Assert.Throws<OverflowException>(() => target.SetValue((object)-1m));
    }

    [Fact]
    public void ArrayValueReadsAndWritesTheHeldElement()
    {
        int[,] data = { { 1, 2 }, { 3, 4 } };
        ArrayValue element = new ArrayValue();
        element.Data(data);
        element.Indices(new[] { 1, 0 });
        Assert.Equal(3, element.Element());
        // The write goes into the caller's array itself, so data[1, 0] changes from 3 to 30.
        element.Element(30);
        Assert.Equal(30, data[1, 0]);

        // The copy takes the array and the indices. Moving its indices to { 0, 0 } breaks
        // equality, so ValueEquals compares the indices too.
        ArrayValue copy = (ArrayValue)new ArrayValue().Merge(element);
        Assert.True(copy.ValueEquals(element));
        copy.Indices(new[] { 0, 0 });
        Assert.False(copy.ValueEquals(element));
        Assert.Throws<ArgumentOutOfRangeException>(() => copy.Merge(new Int32Value(1)));
    }

    [Fact]
    public void XorStreamReadsBackWhatASecondXorStreamWithTheSameKeyWrote()
    {
        byte[] original = Encoding.ASCII.GetBytes("channel data 0123456789");
        MemoryStream store = new MemoryStream();
        new XorStream(store, 0x25).Write(original, 0, original.Length);
        Assert.NotEqual(original, store.ToArray());

        store.Position = 0;
        byte[] read = new byte[original.Length];
        // A fresh XorStream with the same key reads the bytes back, and Read reports the full
        // length.
        Assert.Equal(original.Length, new XorStream(store, 0x25).Read(read, 0, read.Length));
        Assert.Equal(original, read);
    }

    [Fact]
    public void Ascii85DecoderDecodesTextAndZeroGroupAndRejectsABadCharacter()
    {
        Assert.Equal("Hello World!", Encoding.ASCII.GetString(Ascii85Decoder.DecodeAscii85("87cURD]i,\"Ebo80")));
        Assert.Equal(new byte[] { 0, 0, 0, 0, 0x4D, 0x61, 0x6E }, Ascii85Decoder.DecodeAscii85("z9jqo"));
        // Assert.Throws needs exactly Exception, not a subclass.
        Assert.Throws<Exception>(() => Ascii85Decoder.DecodeAscii85("87c~R"));
    }
}
