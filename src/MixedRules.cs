/// <summary>
/// The rules of the two mixed modes, where a channel carries both its digital and its analog
/// fields: each answers true, and the tones are edited through a helper that takes any code. The
/// lists that bind by hidden member names stay off, with the two switches that reset or refill them
/// (the lists of receive groups, digital addresses, red alert entries, options, codes and MDC
/// items).
/// </summary>
public class MixedRules : FieldRules
{
    public virtual bool __n36a0de0a94a854165e58aea8()
    {
        return true;
    }
    public virtual bool __n93ccdebcab3578f7796c1231()
    {
        return true;
    }
    public virtual bool __nf331fefec9ebb5cbfbf39b86()
    {
        return true;
    }
    public virtual bool __nd0337ec7fcee34fa4c812b4f()
    {
        return true;
    }
    public virtual bool __n1c8d9c174e9d1dbc1c0634df()
    {
        return true;
    }
    public virtual bool __nea45d47a3b146e1ddc3c51c6()
    {
        return true;
    }
    public virtual bool __nc03a02aa228b8118bea4ccc7()
    {
        return true;
    }
    public virtual bool __nd531c25f2e5e576d49d36ec5()
    {
        return true;
    }
    public virtual bool __nacc3a84d2f295ebbac808216()
    {
        return true;
    }
    public virtual bool __naac7ad46af787daa06032d61()
    {
        return true;
    }
    public virtual bool __nad62cc58751db1bf3a8f49f7()
    {
        return true;
    }
    public virtual bool __nec9abb86575af9fb41569c45()
    {
        return true;
    }
    public virtual bool __nd1bf43011f4b54f3afa84d5b()
    {
        return true;
    }
    public virtual bool AllowsSetting11()
    {
        return true;
    }
    public virtual bool __n2d8b99d4bcab429eeabeff47()
    {
        return true;
    }
    public virtual bool __n3d98223863d4870b9adac71d()
    {
        return true;
    }
    public virtual bool __nd3930a56f824bd59fe4c363f()
    {
        return true;
    }
    public virtual bool __ndaf42ee6eb21637e1eaffe37()
    {
        return true;
    }
    public virtual bool __ne917a6269819213879baaa33()
    {
        return true;
    }
    public virtual bool __n229573225629e1ed9d104a56()
    {
        return true;
    }
    public virtual bool HasTones()
    {
        return true;
    }
    public virtual bool __n1ebef03fb72f381cceb2cd67()
    {
        return true;
    }
    public virtual bool __n952617645d2a0c8a69aa5bd2()
    {
        return true;
    }
    public virtual bool __n29eb9b7c409d9235b3b6a782()
    {
        return true;
    }
    public virtual bool HasReceiveGroup()
    {
        return false;
    }
    public virtual bool HasDigitalAddress()
    {
        return false;
    }
    public virtual bool HasRedAlert()
    {
        return false;
    }
    public virtual bool __n7d490061d587f25460d5ba50()
    {
        return false;
    }
    public virtual bool __nd350942135b21d579f579236()
    {
        return false;
    }
    public virtual bool HasMdc()
    {
        return false;
    }
    public virtual bool HasSecondMdc()
    {
        return false;
    }
    public virtual bool __nfe562f8e5d67f920b6cdf081()
    {
        return false;
    }
    public virtual bool __n3ade7c8932162f16f061a94f()
    {
        return false;
    }
    public virtual TextHelper GetTextHelper()
    {
        return new EnabledCustomizer();
    }
}
