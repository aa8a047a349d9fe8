using System;
using System.Xml;

internal sealed partial class ProjectFile
{
    /// <summary>
    /// Writes one record as its own element: ID and Name always, then each option only when k
    /// reports it enabled. Returns false if anything throws, and the element opened here is then
    /// left open.
    /// </summary>
    private static bool WriteRecordWithOptions(XmlWriter w, NamedEntry t, EntryReader k)
    {
        // Any exception, including one from a null member, is caught and turned into false.
        // Nothing is rethrown, so the result is the only sign of failure. Values written before
        // the failure stay in w.
        try
        {
            w.WriteStartElement(ResourceStringLoader.LookupString(-833902965));
            // Concatenating with "" yields an empty string if ID is a null reference instead of
            // throwing. Name.ToString() below throws on a null Name, which makes the method return
            // false.
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885957), "" + t.ID);
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885970), t.Name.ToString());
            // Each flag is checked on its own, so any subset of the six options can appear, and a
            // reader must treat every one as optional.
            if (k.HasPriority()) WriteAttribute(w, ResourceStringLoader.LookupString(-833902671), t.GetPriority().ToString());
            if (k.HasCapacity()) WriteAttribute(w, ResourceStringLoader.LookupString(-833902959), t.GetCapacity().ToString());
            if (k.HasRetries()) WriteAttribute(w, ResourceStringLoader.LookupString(-833903066), t.GetRetries().ToString());
            if (k.HasOffset()) WriteAttribute(w, ResourceStringLoader.LookupString(-833903379), t.GetOffset().ToString());
            if (k.HasThreshold()) WriteAttribute(w, ResourceStringLoader.LookupString(-833903077), t.GetThreshold().ToString());
            if (k.HasTimeout()) WriteAttribute(w, ResourceStringLoader.LookupString(-833903009), t.GetTimeout().ToString());
            w.WriteEndElement(); return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
    /// <summary>
    /// Writes a summary as one element with five values after ID and Name. None of them is gated by
    /// a flag.
    /// </summary>
    private static bool WriteSummary(XmlWriter w, AnalogAddressEntry r)
    {
        try
        {
            w.WriteStartElement(ResourceStringLoader.LookupString(-833887570));
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885957), "" + r.ID);
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885970), r.Name.ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833894361), r.__n0aabb5dedd27e045c09d86f1().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833902876), r.__ncea283901578039daa81f248().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833902861), r.czh().ToString());
            // The value written two lines above goes out again here, under the key the channel
            // entry writers use for their third value.
            WriteAttribute(w, ResourceStringLoader.LookupString(-833888626), r.__ncea283901578039daa81f248().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833902912), r.te().ToString());
            w.WriteEndElement(); return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
    /// <summary>
    /// Writes a curve as an element holding ID, Name and a child container with one value per item,
    /// in index order.
    /// </summary>
    private static bool WriteItemList(XmlWriter w, CurveItem d) 
    {
        try
        {
            w.WriteStartElement(ResourceStringLoader.LookupString(-833904327));
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885957), "" + d.ID);
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885970), d.Name.ToString());
            w.WriteStartElement(ResourceStringLoader.LookupString(-833904329));
            // dgc() is re-evaluated on every pass. With a count of zero the container element is
            // still written, empty. For example, a count of 3 writes d[0], d[1] and d[2] under the
            // same key.
            for (int i = 0; i < d.dgc(); i++)
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904378), d[i].ToString());
            w.WriteEndElement();
            w.WriteEndElement();
            return true;
        }
        catch(Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes a channel group's values into the element the caller has already opened, so the
    /// caller must start and end that element. Only the child container opened here is also closed
    /// here.
    /// </summary>
    private static bool WriteGroup(XmlWriter w, Channel u, byte n)
    {
        try 
        {
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885957), ""+u.ID);
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885970), u.Name.ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833904274), u.Enabled.ToString());
            w.WriteStartElement(ResourceStringLoader.LookupString(-833904329));
            // Each entry contributes only the value the entry writers put under the ID key. The
            // group lists its entries by that value, in the order GetEntries() yields them.
            foreach (ChannelEntry o in u.GetEntries())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904378), o.GetId().ToString());
            w.WriteEndElement();
            return true;
        }
        catch(Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes the fields common to every channel entry kind into the caller's open element. The
    /// three entry writers call this after their first three values and before their own gated
    /// fields, which fixes where these fields appear.
    /// </summary>
    private static bool WriteEntryWithFlags(XmlWriter w, ChannelEntry v, FieldRules a)
    {
        try
        {
            WriteAttribute(w, ResourceStringLoader.LookupString(-833904259), v.GetValue01().ToString());
            // This flag gates two values together, so they are either both present or both absent.
            if (a.__n221f13ae1bf848aaac9efa7b())
            {
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904319), v.GetFlag02().ToString());
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904297), v.GetFlag03().ToString());
            }
            if (a.__n45fe78d4a7396ee433e4cca1())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904206), v.GetFlag04().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833904253), v.GetFlag05().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833904238), v.GetFlag06().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833904134), v.GetFlag07().ToString());
            a.HasFrequencyOffset();
            if (a.__nb3c32c1f61fba29c99ed44b8())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904189), v.GetFlag08().ToString());
            if (a.__ne7824179b14939196c124cfb())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904173), v.GetValue07().ToString());
            if (a.__nd3a4b1373d0397a7ad17ad7b())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904608), v.GetFlag09().ToString());
            if (a.HasFirstFrequency())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904590), v.GetFirstFrequency().ToString());
            if (a.__n37592a7f3cd8cad0d8f9a681())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904636), v.GetValue06().ToString());
            if (a.HasScanList())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904533), v.GetScanListId().ToString());
            if (a.__n391dbf44a8c62c62666d545d())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904520), v.GetValue09().ToString());
            // This is written whatever the flags say, in the middle of the gated run, so its
            // position in the output depends on which flags before it are set.
            WriteAttribute(w, ResourceStringLoader.LookupString(-833904566), v.GetValue03().ToString());
            if (a.HasTimeout())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904559), v.GetTimeout().ToString());
            if (a.__n6c51524eebb2fdf0cc74b612())
            WriteAttribute(w, ResourceStringLoader.LookupString(-833904469), v.GetValue11().ToString());
            if (a.HasSecondFrequency())
            WriteAttribute(w, ResourceStringLoader.LookupString(-833904449), v.GetSecondFrequency().ToString());
            if (a.__naced42c1323370cc26bd96cc())
            WriteAttribute(w, ResourceStringLoader.LookupString(-833904511), v.GetValue05().ToString());
            return true;
        }
        catch(Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes a full-options channel entry into the caller's open element. It writes the same value
    /// under three keys, then the shared fields, then the fields gated by a.
    /// </summary>
    private static bool WriteEntryFullOptions(XmlWriter w, ChannelEntry v, FeatureFlagsBase a)
    {
        try
        {
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885957), v.GetId().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885970), ""+v.Tag);
            WriteAttribute(w, ResourceStringLoader.LookupString(-833888626), ""+v.Type);
            // a is passed where FieldRules is expected, so the shared fields and the fields below
            // are gated by the same flags object.
            WriteEntryWithFlags(w, v, a);
            if (a.__n57bc1938abf15d1e326ddb56()) WriteAttribute(w, ResourceStringLoader.LookupString(-833904492), v.__n37e128280f666bfb59bef52b().ToString());
            if (a.HasFeature02()) WriteAttribute(w, ResourceStringLoader.LookupString(-833904391), ""+v.__nc59c51dbeb8b5be8fb88fb9c());
            if (a.__ne9419825fe6ac68a50ad1b77()) WriteAttribute(w, ResourceStringLoader.LookupString(-833904439), v.__neef40646b886aef66c7b5743().ToString());
            if (a.__n6c000e32633b94945f5940e5()) WriteAttribute(w, ResourceStringLoader.LookupString(-833904445), v.GetFlag15().ToString());
            if (a.__nfa8842d87b2233096cd48166()) WriteAttribute(w, ResourceStringLoader.LookupString(-833904429), v.GetFlag16().ToString());
            // Four values hang on one flag and appear together or not at all.
            if (a.HasTones())
            {
                // These two go in without ToString, so a WriteAttribute overload for their type
                // does the formatting.
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903826), v.GetFirstTone());
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903811), v.GetSecondTone());
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903864), v.GetFirstToneType().ToString());
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903846), v.GetSecondToneType().ToString());
            }
            if (a.__n5ccd0bfafd89aecea4c07e06())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903768), v.__n115888384d3b4288b9fbbaee().ToString());
            if (a.HasMdc())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903752), v.GetMdcId().ToString());
            if (a.__n6576021d2b93c2d5f868176c())
            {
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903808), v.GetFlag21().ToString());
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903786), v.__n45ef375b5f65a7e1bc18766d().ToString());
            }
            if (a.__n5a314cd7369e6c866eaff94a())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903683), v.__nd577a70d137ff9c4bfb5d955().ToString());
            if (a.__n0776d2ad9d16bd79f0bbb75c())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903735), v.__n3d6f2648bc88ee715bc1ee7d().ToString());
            if (a.HasSecondMdc())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903737), v.GetSecondMdcId().ToString());
            if (a.__nf360efffc57781722a305e9e())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903633), v.GetFlag25().ToString());
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Same layout as the full-options writer, with a shorter set of flag-gated fields after the
    /// shared ones.
    /// </summary>
    private static bool WriteEntryShortOptions(XmlWriter w, ChannelEntry v, DefaultFeatures a)
    {
        try
        {
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885957), v.GetId().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885970), ""+v.Tag);
            WriteAttribute(w, ResourceStringLoader.LookupString(-833888626), ""+v.Type);
            WriteEntryWithFlags(w, v, a);
            if (a.__nfde702878a1dcc8c32211fbf())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833880997), v.GetFlag01().ToString());
            if (a.__ncced557b51192c1c91857fb9())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903618), v.GetValue26().ToString());
            if (a.HasDigitalAddress())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903666), v.GetDigitalAddressId().ToString());
            if (a.__n694e6c0ccae81a70246ece0b())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833889793), v.GetFlag10().ToString());
            if (a.IsFeature18Enabled())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903659), v.__n6334d2596e3ad8b621b6a0b8().ToString());
            if (a.__n23fd8ccad8007a563f50bce9())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904091), v.GetFlag29().ToString());
            if (a.HasRedAlert())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904120), v.GetRedAlertId().ToString());
            if (a.IsFeature02Enabled())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904097), v.GetValue29().ToString());
            if (a.HasReceiveGroup())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904032), v.GetReceiveGroupId().ToString());
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes the short-option fields first, then the full-option ones, each behind its own flag on
    /// a.
    /// </summary>
    private static bool WriteEntryExtendedOptions(XmlWriter w, ChannelEntry v, MixedRules a)
    {
        try
        {
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885957), v.GetId().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885970), ""+v.Tag);
            WriteAttribute(w, ResourceStringLoader.LookupString(-833888626), ""+v.Type);
            WriteEntryWithFlags(w, v, a);
            if (a.__nfe562f8e5d67f920b6cdf081())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833880997), v.GetFlag01().ToString());
            // If the getter returns a null reference, ""+ gives an empty string here, where the
            // short writer's ToString would throw and make it return false.
            if (a.__n36a0de0a94a854165e58aea8())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903618), ""+v.GetValue26());
            if (a.HasDigitalAddress())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903666), ""+v.GetDigitalAddressId());
            if (a.__n3ade7c8932162f16f061a94f())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833889793), v.GetFlag10().ToString());
            if (a.__n7d490061d587f25460d5ba50())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903659), v.__n6334d2596e3ad8b621b6a0b8().ToString());
            if (a.__nd1bf43011f4b54f3afa84d5b())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904091), v.GetFlag29().ToString());
            if (a.HasRedAlert())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904120), v.GetRedAlertId().ToString());
            if (a.__n93ccdebcab3578f7796c1231())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904097), v.GetValue29().ToString());
            if (a.HasReceiveGroup())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904032), v.GetReceiveGroupId().ToString());
            if (a.__n2d8b99d4bcab429eeabeff47())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904492), ""+v.__n37e128280f666bfb59bef52b());
            if (a.AllowsSetting11())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904391), ""+v.__nc59c51dbeb8b5be8fb88fb9c());
            if (a.__n229573225629e1ed9d104a56())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904439), ""+v.__neef40646b886aef66c7b5743());
            if (a.__ndaf42ee6eb21637e1eaffe37())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904445), v.GetFlag15().ToString());
            if (a.__n952617645d2a0c8a69aa5bd2())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904429), v.GetFlag16().ToString());
            if (a.HasTones())
            {
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903826), v.GetFirstTone());
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903811), v.GetSecondTone());
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903864), v.GetFirstToneType().ToString());
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903846), v.GetSecondToneType().ToString());
            }
            if (a.__n1ebef03fb72f381cceb2cd67())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903768), v.__n115888384d3b4288b9fbbaee().ToString());
            if (a.HasMdc())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903752), v.GetMdcId().ToString());
            if (a.__nd3930a56f824bd59fe4c363f())
            {
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903808), v.GetFlag21().ToString());
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903786), v.__n45ef375b5f65a7e1bc18766d().ToString());
            }
            if (a.__ne917a6269819213879baaa33())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903683), v.__nd577a70d137ff9c4bfb5d955().ToString());
            if (a.__n3d98223863d4870b9adac71d())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903735), v.__n3d6f2648bc88ee715bc1ee7d().ToString());
            if (a.HasSecondMdc())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903737), v.GetSecondMdcId().ToString());
            if (a.__n29eb9b7c409d9235b3b6a782())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903633), v.GetFlag25().ToString());
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes a registry header into the caller's open element. b always goes first, then up to two
    /// values from i, each gated by a flag on y.
    /// </summary>
    private static bool WriteHeader(XmlWriter w, ItemRegistry i, ItemSet y, byte b)
    {
        try
        {
            // A byte formats as 0 to 255 in decimal, so 7 becomes "7".
            WriteAttribute(w, ResourceStringLoader.LookupString(-833888328), b.ToString());
            if (y.HasOption01())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904057), i.bhm() .ToString());
            if (y.HasOption02())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904044), i.ddn().ToString()) ;
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes a device profile as its own element: ID, Name, capability-gated settings in a fixed
    /// order, then a container of codes.
    /// </summary>
    private static bool WriteNode(XmlWriter w, DeviceProfile t, BaseCapabilities y)
    {
        try
        {
            w.WriteStartElement(ResourceStringLoader.LookupString(-833888566));
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885957), ""+t.ID);
            WriteAttribute(w, ResourceStringLoader.LookupString(-833885970), t.Name.ToString());
            if (y.IsCapability05())
                WriteAttribute(w, ResourceStringLoader.LookupString(-833903944), t.IsLocked().ToString());
            if (y.IsCapability06()) WriteAttribute(w, ResourceStringLoader.LookupString(-833903988), t.GetScanDelay().ToString());
            if (y.IsCapability21()) WriteAttribute(w, ResourceStringLoader.LookupString(-833903982), t.GetPauseMs().ToString());
            if (y.IsCapability10()) WriteAttribute(w, ResourceStringLoader.LookupString(-833903903), t.GetLimit().ToString());
            if (y.IsCapability22()) WriteAttribute(w, ResourceStringLoader.LookupString(-833903883), t.GetRepeatCount().ToString());
            if (y.IsCapability04()) WriteAttribute(w, ResourceStringLoader.LookupString(-833903910), t.IsEnabled().ToString());
            if (y.IsCapability23()) WriteAttribute(w, ResourceStringLoader.LookupString(-833901269), t.GetMaxTotal().ToString());
            w.WriteStartElement(ResourceStringLoader.LookupString(-833904329));
            // CodeCount() is re-evaluated on every pass. With zero codes the container is still
            // written, empty.
            for (int i = 0; i < t.CodeCount(); i++)
                WriteAttribute(w, ResourceStringLoader.LookupString(-833904378), t[i].ToString());
            w.WriteEndElement();
            // Closes the profile element. If anything above throws, this never runs and the
            // profile element stays open in w.
            w.WriteEndElement();
            return true;
        }
        catch(Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes two range bounds into the caller's open element. No element is opened here.
    /// </summary>
    private static bool WriteRange(XmlWriter w, LevelEntry f)
    {
        try
        {
            WriteAttribute(w, ResourceStringLoader.LookupString(-833889736), f.Primary().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833889781), f.Secondary().ToString());
            return true;
        }
        catch(Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes three limit values into the caller's open element. No element is opened here.
    /// </summary>
    private static bool WriteAttributes(XmlWriter w, LevelEntry o)
    {
        try
        {
            WriteAttribute(w, ResourceStringLoader.LookupString(-833889550), o.are().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833903317), o.arf().ToString());
            WriteAttribute(w, ResourceStringLoader.LookupString(-833889598), o.dct().ToString());
            return true;
        }
        catch(Exception)
        {
        }
        return false;
    }
}
