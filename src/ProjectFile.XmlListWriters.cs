/*
 * Writes project data as XML through one shared XmlWriter: records, addresses, RX groups, zones,
 * channel entries, scan settings, scan lists and level values. The element names all come from
 * ResourceStringLoader.LookupString with fixed numeric keys, and the values go out as text through
 * WriteChildElement. Some methods open and close their own element, while others write into an
 * element the caller already has open, so the caller must start that element first and end it
 * afterwards. The three channel-entry writers write ID, Tag and Type, hand the shared fields to
 * WriteEntryWithFlags, and then add their own flag-gated fields. Every method catches any
 * exception and returns false, and nothing already written is taken back.
 */
using System;
using System.Xml;

internal sealed partial class ProjectFile
{
    /// <summary>
    /// Writes one record as its own element: ID and Name always, then each option only when
    /// options reports it enabled. Returns false if anything throws, and the element opened here is then
    /// left open.
    /// </summary>
    private static bool WriteRedAlertEntry(XmlWriter w, NamedEntry entry, EntryReader options)
    {
        // An exception from the writer, from a getter on entry or from a flag check on options
        // ends the method. Children written before the throw stay in the output.
        try
        {
            // Key -833885957 names the ID child in every writer here, and key -833885970 names the
            // Name child.
            w.WriteStartElement(ResourceStringLoader.LookupString(-833902965));
            // Concatenating with empty text gives the value's text form, and for a null reference
            // it gives empty text instead of throwing, unlike the ToString call used for Name.
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885957), "" + entry.ID);
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885970), entry.Name.ToString());
            // Children appear in the order of these checks. For example, with only HasPriority and
            // HasTimeout true, the element holds ID, Name, priority and timeout, which is four
            // children.
            if (options.HasPriority()) WriteChildElement(w, ResourceStringLoader.LookupString(-833902671), entry.GetPriority().ToString());
            if (options.HasCapacity()) WriteChildElement(w, ResourceStringLoader.LookupString(-833902959), entry.GetCapacity().ToString());
            if (options.HasRetries()) WriteChildElement(w, ResourceStringLoader.LookupString(-833903066), entry.GetRetries().ToString());
            if (options.HasOffset()) WriteChildElement(w, ResourceStringLoader.LookupString(-833903379), entry.GetOffset().ToString());
            if (options.HasThreshold()) WriteChildElement(w, ResourceStringLoader.LookupString(-833903077), entry.GetThreshold().ToString());
            if (options.HasTimeout()) WriteChildElement(w, ResourceStringLoader.LookupString(-833903009), entry.GetTimeout().ToString());
            // WriteEndElement closes the innermost open element, so it matches the start above
            // only if each WriteChildElement call leaves nothing open.
            w.WriteEndElement(); return true;
        }
        catch (Exception)
        {
            // The caller gets false and nothing more, because the exception itself is dropped.
            return false;
        }
    }
    /// <summary>
    /// Writes an address as one element with five values after ID and Name. None of them is gated by
    /// a flag.
    /// </summary>
    private static bool WriteAddress(XmlWriter w, AnalogAddressEntry address)
    {
        try
        {
            // As in the record writer, a throw after this start leaves the element open.
            w.WriteStartElement(ResourceStringLoader.LookupString(-833887570));
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885957), "" + address.ID);
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885970), address.Name.ToString());
            // The values are written in a fixed order, each through its getter's ToString. A null
            // return from any getter throws there and the method yields false.
            WriteChildElement(w, ResourceStringLoader.LookupString(-833894361), address.GetDataUnit().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833902876), address.GetDataType().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833902861), address.GetCallType().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833888626), address.GetDataType().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833902912), address.GetMsduType().ToString());
            // Closes the address element opened at the top, which is only reached if every child
            // was written.
            w.WriteEndElement(); return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
    /// <summary>
    /// Writes an RX group as an element holding ID, Name and a child container with one value per item,
    /// in index order.
    /// </summary>
    private static bool WriteRxGroup(XmlWriter w, CurveItem group) 
    {
        try
        {
            // A throw anywhere after this start, including inside the loop, leaves this element
            // and possibly the container open and returns false.
            w.WriteStartElement(ResourceStringLoader.LookupString(-833904327));
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885957), "" + group.ID);
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885970), group.Name.ToString());
            // The same container key is used by WriteZone and WriteScanList, and all three put
            // their items under one shared item key.
            w.WriteStartElement(ResourceStringLoader.LookupString(-833904329));
            // Count() is re-evaluated on every pass. With a count of zero the container element is
            // still written, empty. For example, a count of 3 writes group[0], group[1] and group[2] under the
            // same key.
            for (int i = 0; i < group.Count(); i++)
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904378), group[i].ToString());
            // The first end closes the container and the second closes the group element. Dropping
            // either would leave an element open for whatever the caller writes next.
            w.WriteEndElement();
            w.WriteEndElement();
            return true;
        }
        catch(Exception)
        {
        }
        // Only reached from the catch, because the try block returns true on success.
        return false;
    }
    /// <summary>
    /// Writes a zone's values into the element the caller has already opened, so the
    /// caller must start and end that element. Only the child container opened here is also closed
    /// here.
    /// </summary>
    private static bool WriteZone(XmlWriter w, Channel zone, byte version)
    {
        try 
        {
            // These children land inside whatever element the caller left open, which is what
            // places them under the zone.
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885957), ""+zone.ID);
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885970), zone.Name.ToString());
            // Enabled is written unconditionally, so every zone carries it, unlike most entry
            // fields.
            WriteChildElement(w, ResourceStringLoader.LookupString(-833904274), zone.Enabled.ToString());
            w.WriteStartElement(ResourceStringLoader.LookupString(-833904329));
            // Each entry contributes only the value the entry writers put under the ID key. The
            // group lists its entries by that value, in the order GetEntries() yields them.
            foreach (ChannelEntry entry in zone.GetEntries())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904378), entry.GetId().ToString());
            w.WriteEndElement();
            return true;
        }
        catch(Exception)
        {
        }
        // Only reached from the catch. If the throw came inside the loop, the container opened
        // above stays open as well as the caller's element.
        return false;
    }
    /// <summary>
    /// Writes the fields shared by the three channel-entry writers into the caller's open element,
    /// without ID, Tag or Type, which those callers write first. Five fields are always written and
    /// the rest only when the matching method on rules returns true. A throw stops the remaining
    /// fields and returns false, and the callers here carry on with their own fields whatever this
    /// returns.
    /// </summary>
    private static bool WriteEntryWithFlags(XmlWriter w, ChannelEntry entry, FieldRules rules)
    {
        try
        {
            // Always the first shared child, whatever rules reports.
            WriteChildElement(w, ResourceStringLoader.LookupString(-833904259), entry.GetValue01().ToString());
            // One flag gates both Flag02 and Flag03, so they appear together or not at all.
            if (rules.__n221f13ae1bf848aaac9efa7b())
            {
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904319), entry.GetFlag02().ToString());
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904297), entry.GetFlag03().ToString());
            }
            if (rules.__n45fe78d4a7396ee433e4cca1())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904206), entry.GetFlag04().ToString());
            // These three are unconditional and sit between gated fields, so only the gates before
            // them change their position.
            WriteChildElement(w, ResourceStringLoader.LookupString(-833904253), entry.GetFlag05().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833904238), entry.GetFlag06().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833904134), entry.GetFlag07().ToString());
            if (rules.__nb3c32c1f61fba29c99ed44b8())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904189), entry.GetFlag08().ToString());
            if (rules.__ne7824179b14939196c124cfb())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904173), entry.GetValue07().ToString());
            if (rules.__nd3a4b1373d0397a7ad17ad7b())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904608), entry.GetFlag09().ToString());
            // For example, if HasFirstFrequency is the only gate that returns true, the output is
            // Value01, Flag05, Flag06, Flag07, FirstFrequency and Value03, which is six children.
            if (rules.HasFirstFrequency())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904590), entry.GetFirstFrequency().ToString());
            if (rules.__n37592a7f3cd8cad0d8f9a681())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904636), entry.GetValue06().ToString());
            if (rules.HasScanList())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904533), entry.GetScanListId().ToString());
            if (rules.__n391dbf44a8c62c62666d545d())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904520), entry.GetValue09().ToString());
            // Value03 is the last unconditional shared field, and everything after it depends on
            // rules.
            WriteChildElement(w, ResourceStringLoader.LookupString(-833904566), entry.GetValue03().ToString());
            if (rules.HasTimeout())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904559), entry.GetTimeout().ToString());
            if (rules.__n6c51524eebb2fdf0cc74b612())
            WriteChildElement(w, ResourceStringLoader.LookupString(-833904469), entry.GetValue11().ToString());
            if (rules.HasSecondFrequency())
            WriteChildElement(w, ResourceStringLoader.LookupString(-833904449), entry.GetSecondFrequency().ToString());
            if (rules.__naced42c1323370cc26bd96cc())
            WriteChildElement(w, ResourceStringLoader.LookupString(-833904511), entry.GetValue05().ToString());
            // Reaching here means every check on rules and every getter on entry returned without
            // throwing.
            return true;
        }
        catch(Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes a full-options channel entry into the caller's open element. It writes the same value
    /// under three keys, then the shared fields, then the fields gated by features.
    /// </summary>
    private static bool WriteEntryFullOptions(XmlWriter w, ChannelEntry entry, FeatureFlagsBase features)
    {
        try
        {
            // ID comes from GetId(), the same value zones list under the item key. Tag and Type
            // are concatenated with empty text, so a null gives an empty value instead of a throw.
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885957), entry.GetId().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885970), ""+entry.Tag);
            WriteChildElement(w, ResourceStringLoader.LookupString(-833888626), ""+entry.Type);
            // features is passed where FieldRules is expected, so the shared fields and the
            // fields below are gated by the same flags object.
            WriteEntryWithFlags(w, entry, features);
            // WriteEntryWithFlags catches its own exceptions, so a failure inside it ends only the
            // shared fields and writing resumes here with the gated fields.
            if (features.__n57bc1938abf15d1e326ddb56()) WriteChildElement(w, ResourceStringLoader.LookupString(-833904492), entry.__n37e128280f666bfb59bef52b().ToString());
            if (features.HasFeature02()) WriteChildElement(w, ResourceStringLoader.LookupString(-833904391), ""+entry.__nc59c51dbeb8b5be8fb88fb9c());
            if (features.__ne9419825fe6ac68a50ad1b77()) WriteChildElement(w, ResourceStringLoader.LookupString(-833904439), entry.__neef40646b886aef66c7b5743().ToString());
            if (features.__n6c000e32633b94945f5940e5()) WriteChildElement(w, ResourceStringLoader.LookupString(-833904445), entry.GetFlag15().ToString());
            if (features.__nfa8842d87b2233096cd48166()) WriteChildElement(w, ResourceStringLoader.LookupString(-833904429), entry.GetFlag16().ToString());
            if (features.HasTones())
            {
                // The two tones are text and go in as they are.
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903826), entry.GetFirstTone());
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903811), entry.GetSecondTone());
                // Only the tone types go through ToString. One flag covers all four tone children,
                // so they appear as a set.
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903864), entry.GetFirstToneType().ToString());
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903846), entry.GetSecondToneType().ToString());
            }
            if (features.__n5ccd0bfafd89aecea4c07e06())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903768), entry.__n115888384d3b4288b9fbbaee().ToString());
            if (features.HasMdc())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903752), entry.GetMdcId().ToString());
            // Flag21 and the value after it share one gate, so they are written as a pair.
            if (features.__n6576021d2b93c2d5f868176c())
            {
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903808), entry.GetFlag21().ToString());
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903786), entry.__n45ef375b5f65a7e1bc18766d().ToString());
            }
            if (features.__n5a314cd7369e6c866eaff94a())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903683), entry.__nd577a70d137ff9c4bfb5d955().ToString());
            if (features.__n0776d2ad9d16bd79f0bbb75c())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903735), entry.__n3d6f2648bc88ee715bc1ee7d().ToString());
            if (features.HasSecondMdc())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903737), entry.GetSecondMdcId().ToString());
            if (features.__nf360efffc57781722a305e9e())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903633), entry.GetFlag25().ToString());
            // The children written here depend on which flags features reports, so two entries
            // written with different feature objects can differ in child count and order.
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes a short-option channel entry into the caller's open element: ID, Tag and Type, the
    /// shared fields through WriteEntryWithFlags, and then up to nine fields, each behind its own
    /// flag on features. DefaultFeatures must convert to FieldRules for the shared-field call to
    /// compile. For example, with only HasRedAlert and HasReceiveGroup true among these nine, the
    /// entry ends with the red alert ID followed by the receive group ID.
    /// </summary>
    private static bool WriteEntryShortOptions(XmlWriter w, ChannelEntry entry, DefaultFeatures features)
    {
        try
        {
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885957), entry.GetId().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885970), ""+entry.Tag);
            WriteChildElement(w, ResourceStringLoader.LookupString(-833888626), ""+entry.Type);
            // As in the full-option writer, a failure inside this call does not stop the fields
            // below.
            WriteEntryWithFlags(w, entry, features);
            if (features.__nfde702878a1dcc8c32211fbf())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833880997), entry.GetFlag01().ToString());
            if (features.__ncced557b51192c1c91857fb9())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903618), entry.GetValue26().ToString());
            if (features.HasDigitalAddress())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903666), entry.GetDigitalAddressId().ToString());
            if (features.__n694e6c0ccae81a70246ece0b())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833889793), entry.GetFlag10().ToString());
            if (features.IsFeature18Enabled())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903659), entry.__n6334d2596e3ad8b621b6a0b8().ToString());
            if (features.__n23fd8ccad8007a563f50bce9())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904091), entry.GetFlag29().ToString());
            if (features.HasRedAlert())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904120), entry.GetRedAlertId().ToString());
            if (features.IsFeature02Enabled())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904097), entry.GetValue29().ToString());
            if (features.HasReceiveGroup())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904032), entry.GetReceiveGroupId().ToString());
            // Nothing here closes an element, so the caller ends the entry element after a true or
            // a false return.
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes the short-option fields first, then the full-option ones, each behind its own flag on
    /// rules.
    /// </summary>
    private static bool WriteEntryExtendedOptions(XmlWriter w, ChannelEntry entry, MixedRules rules)
    {
        try
        {
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885957), entry.GetId().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885970), ""+entry.Tag);
            WriteChildElement(w, ResourceStringLoader.LookupString(-833888626), ""+entry.Type);
            // rules also serves as the FieldRules for the shared fields, so one object decides
            // every gate in this entry.
            WriteEntryWithFlags(w, entry, rules);
            // This run uses the same keys, getters and order as the short-option writer, each
            // behind a flag on rules.
            if (rules.__nfe562f8e5d67f920b6cdf081())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833880997), entry.GetFlag01().ToString());
            if (rules.__n36a0de0a94a854165e58aea8())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903618), ""+entry.GetValue26());
            if (rules.HasDigitalAddress())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903666), ""+entry.GetDigitalAddressId());
            if (rules.__n3ade7c8932162f16f061a94f())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833889793), entry.GetFlag10().ToString());
            if (rules.__n7d490061d587f25460d5ba50())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903659), entry.__n6334d2596e3ad8b621b6a0b8().ToString());
            if (rules.__nd1bf43011f4b54f3afa84d5b())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904091), entry.GetFlag29().ToString());
            if (rules.HasRedAlert())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904120), entry.GetRedAlertId().ToString());
            if (rules.__n93ccdebcab3578f7796c1231())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904097), entry.GetValue29().ToString());
            if (rules.HasReceiveGroup())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904032), entry.GetReceiveGroupId().ToString());
            // From here the keys and getters follow the full-option writer in the same order. An
            // entry written with all flags set therefore holds both option runs, short first.
            if (rules.__n2d8b99d4bcab429eeabeff47())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904492), ""+entry.__n37e128280f666bfb59bef52b());
            if (rules.AllowsSetting11())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904391), ""+entry.__nc59c51dbeb8b5be8fb88fb9c());
            if (rules.__n229573225629e1ed9d104a56())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904439), ""+entry.__neef40646b886aef66c7b5743());
            if (rules.__ndaf42ee6eb21637e1eaffe37())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904445), entry.GetFlag15().ToString());
            if (rules.__n952617645d2a0c8a69aa5bd2())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904429), entry.GetFlag16().ToString());
            // As in the full-option writer, the two tone texts go in as they are and the four tone
            // children share one gate.
            if (rules.HasTones())
            {
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903826), entry.GetFirstTone());
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903811), entry.GetSecondTone());
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903864), entry.GetFirstToneType().ToString());
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903846), entry.GetSecondToneType().ToString());
            }
            if (rules.__n1ebef03fb72f381cceb2cd67())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903768), entry.__n115888384d3b4288b9fbbaee().ToString());
            if (rules.HasMdc())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903752), entry.GetMdcId().ToString());
            if (rules.__nd3930a56f824bd59fe4c363f())
            {
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903808), entry.GetFlag21().ToString());
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903786), entry.__n45ef375b5f65a7e1bc18766d().ToString());
            }
            if (rules.__ne917a6269819213879baaa33())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903683), entry.__nd577a70d137ff9c4bfb5d955().ToString());
            if (rules.__n3d98223863d4870b9adac71d())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903735), entry.__n3d6f2648bc88ee715bc1ee7d().ToString());
            if (rules.HasSecondMdc())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903737), entry.GetSecondMdcId().ToString());
            if (rules.__n29eb9b7c409d9235b3b6a782())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903633), entry.GetFlag25().ToString());
            return true;
        }
        catch (Exception)
        {
        }
        // Only reached from the catch, with the caller's element still open and any children
        // written so far kept.
        return false;
    }
    /// <summary>
    /// Writes the scan settings into the caller's open element. version always goes first, then up
    /// to two values from settings, each gated by a flag on items.
    /// </summary>
    private static bool WriteScanSettings(XmlWriter w, ItemRegistry settings, ItemSet items, byte version)
    {
        try
        {
            // version has no gate, so the element gets at least this child even when both flags
            // are false.
            WriteChildElement(w, ResourceStringLoader.LookupString(-833888328), version.ToString());
            // items is always read, but settings only when a flag is true. So a null settings with
            // both flags false still returns true, while a null items throws and returns false.
            // For example, with both flags true and a version of 2, the children are 2, then the
            // limit, then the enabled value.
            if (items.HasLimit())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904057), settings.Limit() .ToString());
            if (items.HasEnabled())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904044), settings.Enabled().ToString()) ;
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes a scan list as its own element: ID, Name, capability-gated settings in a fixed
    /// order, then a container of codes.
    /// </summary>
    private static bool WriteScanList(XmlWriter w, DeviceProfile scanList, BaseCapabilities capabilities)
    {
        try
        {
            // A throw after this start leaves the scan-list element, and the container if it was
            // reached, open.
            w.WriteStartElement(ResourceStringLoader.LookupString(-833888566));
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885957), ""+scanList.ID);
            WriteChildElement(w, ResourceStringLoader.LookupString(-833885970), scanList.Name.ToString());
            // Seven optional settings follow, each behind its own capability check, in the order
            // fixed by these lines.
            if (capabilities.HasLocked())
                WriteChildElement(w, ResourceStringLoader.LookupString(-833903944), scanList.IsLocked().ToString());
            if (capabilities.HasScanDelay()) WriteChildElement(w, ResourceStringLoader.LookupString(-833903988), scanList.GetScanDelay().ToString());
            if (capabilities.HasPauseMs()) WriteChildElement(w, ResourceStringLoader.LookupString(-833903982), scanList.GetPauseMs().ToString());
            if (capabilities.HasLimit()) WriteChildElement(w, ResourceStringLoader.LookupString(-833903903), scanList.GetLimit().ToString());
            if (capabilities.HasRepeatCount()) WriteChildElement(w, ResourceStringLoader.LookupString(-833903883), scanList.GetRepeatCount().ToString());
            if (capabilities.HasEnabled()) WriteChildElement(w, ResourceStringLoader.LookupString(-833903910), scanList.IsEnabled().ToString());
            if (capabilities.HasMaxTotal()) WriteChildElement(w, ResourceStringLoader.LookupString(-833901269), scanList.GetMaxTotal().ToString());
            w.WriteStartElement(ResourceStringLoader.LookupString(-833904329));
            // scanList is read through its indexer, which must accept every i below CodeCount().
            // An out-of-range throw leaves both open elements unclosed and returns false.
            for (int i = 0; i < scanList.CodeCount(); i++)
                WriteChildElement(w, ResourceStringLoader.LookupString(-833904378), scanList[i].ToString());
            w.WriteEndElement();
            // Closes the scan-list element after the container above has been closed.
            w.WriteEndElement();
            return true;
        }
        catch(Exception)
        {
        }
        return false;
    }
    /// <summary>
    /// Writes two unconditional children, primary then secondary, into the element the caller has
    /// open. It opens and closes no element itself.
    /// </summary>
    private static bool WriteRange(XmlWriter w, LevelEntry level)
    {
        try
        {
            WriteChildElement(w, ResourceStringLoader.LookupString(-833889736), level.Primary().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833889781), level.Secondary().ToString());
            return true;
        }
        catch(Exception)
        {
        }
        // False means a getter on level or the writer threw. The primary child may already be
        // written when the secondary fails.
        return false;
    }
    /// <summary>
    /// Writes a level's call, call number and call type, in that order, into the caller's open
    /// element. Like WriteRange it opens and closes nothing, so both can be called in turn inside
    /// one element.
    /// </summary>
    private static bool WriteChildElements(XmlWriter w, LevelEntry level)
    {
        try
        {
            WriteChildElement(w, ResourceStringLoader.LookupString(-833889550), level.Call().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833903317), level.CallNumber().ToString());
            WriteChildElement(w, ResourceStringLoader.LookupString(-833889598), level.CallType().ToString());
            return true;
        }
        catch(Exception)
        {
        }
        // Reached only from the catch, and children written before the throw remain in the
        // caller's element.
        return false;
    }
}
