/// <summary>
/// The fields every channel has, whatever its mode: each answers true, so the editor and the files
/// carry them. The scan list binds by hidden member names and stays off, as does the third
/// entry of the list that offers it.
/// </summary>
public class FieldRules
{
    public virtual bool HasMode()
    {
        return true;
    }
    public virtual bool __n221f13ae1bf848aaac9efa7b()
    {
        return true;
    }
    public virtual bool __n45fe78d4a7396ee433e4cca1()
    {
        return true;
    }
    public virtual bool __nb3c32c1f61fba29c99ed44b8()
    {
        return true;
    }
    public virtual bool __ne7824179b14939196c124cfb()
    {
        return true;
    }
    public virtual bool __nd3a4b1373d0397a7ad17ad7b()
    {
        return true;
    }
    public virtual bool HasFirstFrequency()
    {
        return true;
    }
    public virtual bool __n37592a7f3cd8cad0d8f9a681()
    {
        return true;
    }
    public virtual bool __n391dbf44a8c62c62666d545d()
    {
        return true;
    }
    public virtual bool HasTimeout()
    {
        return true;
    }
    public virtual bool __n6c51524eebb2fdf0cc74b612()
    {
        return true;
    }
    public virtual bool HasSecondFrequency()
    {
        return true;
    }
    public virtual bool __naced42c1323370cc26bd96cc()
    {
        return true;
    }
    public virtual bool HasFrequencyOffset()
    {
        return true;
    }
    public virtual bool HasScanList()
    {
        return false;
    }
    public virtual bool __na3254bf56f855ef06613cbf4()
    {
        return false;
    }
}
