using System;
using System.Collections.Generic;

/// <summary>
/// A model of the catalogue: its product name, model code and the frequency bands it can be
/// ordered in.
/// </summary>
public sealed class ModelDescriptor
{
    private Dimensions[] ranges;

    public ModelDescriptor(string productName, string modelCode, string description, Dimensions[] ranges)
    {
        this.ProductName = productName;
        this.ModelCode = modelCode;
        this.ranges = ranges;
    }

    public string ProductName { get; private set; }

    public string ModelCode { get; private set; }

    public Dimensions[] GetRanges()
    {
        return this.ranges;
    }

    /// <summary>
    /// Whether one of the model's bands is the band from lower to upper.
    /// </summary>
    public bool HasBand(int lower, int upper)
    {
        return Array.IndexOf(this.ranges, new Dimensions(lower, upper)) >= 0;
    }

    /// <summary>
    /// The model dialog finds an entry by the text its list shows.
    /// </summary>
    public override string ToString()
    {
        return this.ProductName;
    }
}

/// <summary>
/// A frequency band in MHz, from its lower to its upper limit.
/// </summary>
public sealed class Dimensions
{
    private int lower;
    private int upper;

    public Dimensions(int lower, int upper)
    {
        this.lower = lower;
        this.upper = upper;
    }

    public int Lower()
    {
        return this.lower;
    }

    public int Upper()
    {
        return this.upper;
    }

    public string Description
    {
        get { return string.Format("{0}-{1}MHz", this.lower, this.upper); }
    }

    /// <summary>
    /// The band used where a document has none.
    /// </summary>
    public static Dimensions Default()
    {
        return ProductKinds.Band400To480();
    }

    public override bool Equals(object obj)
    {
        Dimensions other = obj as Dimensions;
        return other != null && other.lower == this.lower && other.upper == this.upper;
    }

    public override int GetHashCode()
    {
        return this.lower * 65536 ^ this.upper;
    }

    public override string ToString()
    {
        return this.Description;
    }
}

/// <summary>
/// The bands the catalogue's models are made in.
/// </summary>
public static class ProductKinds
{
    public static Dimensions Band400To480()
    {
        return new Dimensions(400, 480);
    }

    public static Dimensions Band136To174()
    {
        return new Dimensions(136, 174);
    }

    public static Dimensions Band350To400()
    {
        return new Dimensions(350, 400);
    }

    public static Dimensions Band450To520()
    {
        return new Dimensions(450, 520);
    }

    public static Dimensions Band300To350()
    {
        return new Dimensions(300, 350);
    }
}

/// <summary>
/// Orders models by product name.
/// </summary>
public sealed class ModelNameComparer : IComparer<ModelDescriptor>
{
    public int Compare(ModelDescriptor x, ModelDescriptor y)
    {
        return string.CompareOrdinal(x.ProductName, y.ProductName);
    }
}
