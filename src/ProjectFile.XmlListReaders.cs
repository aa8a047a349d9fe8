/*
 * Reads sections of a project XML document into in-memory objects: signal address entries, curve
 * items, channels with their entry ids, per-entry settings, item registry values and device
 * profiles. A separate method saves the active MDI child document. Every reader wraps its work in
 * try/catch and returns a bool. It returns true after reading, and also when a section is missing
 * or carries another group id; it returns false when a lookup, conversion or null dereference
 * throws. Element names come from ResourceStringLoader.LookupString, and text comes from
 * GetChildText or GetNodeText. Collection readers look objects up by ID first and create and add
 * them only when missing, so reading into a filled collection updates existing objects in place.
 */
using System;
using System.Windows.Forms;
using System.Xml;

internal sealed partial class ProjectFile
{
    /// <summary>
    /// Loads signal nodes under root into repository, but only when root's group-id element matches
    /// groupID. A mismatch returns true with nothing read, so the caller cannot tell a skipped
    /// group from a read one. If any node throws, the method returns false, but entries changed by
    /// earlier nodes keep their new values.
    /// </summary>
    private static bool ReadSignals(XmlNode root, SignalRepository repository, CallTypeRules rules, byte groupID, bool digital)
    {
        try
        {
            // The string indexer yields the first child element with that name, or null; a missing
            // group-id element makes the next line throw, and the catch turns that into false.
            XmlElement xmlGroupId = root[ResourceStringLoader.LookupString(-833888328)];

            string groupText = xmlGroupId.InnerText;
            // The match compares strings: groupID 3 becomes "3", so a file text of "03" or " 3"
            // does not match and the section is skipped as a success.
            if (groupID.ToString() != groupText)
            {
                return true;
            }

            string text = null;
            SignalTypes signalType;
            XmlNodeList signalNodes;
            // The chosen SignalTypes value serves both as part of the repository lookup key and as
            // the type stamped on every entry read below.
            if (digital)
            {
                signalType = SignalTypes.Digital;
                signalNodes = root.SelectNodes(ResourceStringLoader.LookupString(-833887570));
            }
            else
            {
                signalType = SignalTypes.Analog;
                signalNodes = root.SelectNodes(ResourceStringLoader.LookupString(-833887570));
            }

            foreach (XmlNode signalNode in signalNodes)
            {
                text = GetChildText(signalNode, ResourceStringLoader.LookupString(-833885957));

                // Convert.ToInt32 returns 0 for a null string and throws FormatException for
                // non-numeric text, so a bad ID ends the whole read with false.
                AnalogAddressEntry entry = repository.Find(signalType, Convert.ToInt32(text));
                if (entry == null)
                {
                    // A new entry is created and added only when Find misses; two nodes with the
                    // same ID therefore update one entry, and the later node's fields win.
                    entry = new AnalogAddressEntry();
                    entry.ID = Convert.ToInt32(text);
                    repository.Add(entry);
                }

                // The type is set after the lookup-or-create step, so entries that were already in
                // the repository are restamped with the type of this read.
                entry.SetSignalType(signalType);
                entry.Name = GetChildText(signalNode, ResourceStringLoader.LookupString(-833885970));

                text = GetChildText(signalNode, ResourceStringLoader.LookupString(-833894361));
                entry.SetDataUnit(Convert.ToInt32(text));

                text = GetChildText(signalNode, ResourceStringLoader.LookupString(-833902876));
                entry.SetDataType(Convert.ToInt32(text));

                text = GetChildText(signalNode, ResourceStringLoader.LookupString(-833902861));
                // Enum.Parse is case-sensitive here and accepts a member name or a numeric string;
                // an unknown name throws ArgumentException, which is caught and gives false.
                entry.SetCallType((CallTypes)Enum.Parse(typeof(CallTypes), text));

                text = GetChildText(signalNode, ResourceStringLoader.LookupString(-833902912));
                entry.SetMsduType(Convert.ToInt32(text));
            }

            return true;
        }
        catch
        {
        }

        return false;
    }

    /// <summary>
    /// Finds the modules section under the project root and, when its group id matches groupID,
    /// creates or updates one CurveItem per module node and adds its listed values. doc is only
    /// read here. A missing section returns true, while a missing project root returns false.
    /// </summary>
    private static bool ReadModules(ref XmlDocument doc, ModuleCollection modules, byte groupID)
    {
        try
        {
            XmlNode node = null;
            // If the root node is absent, root is null and the next call throws, so a document
            // without a project root counts as a failure, not as an empty section.
            XmlNode root = doc.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
            node = root.SelectSingleNode(ResourceStringLoader.LookupString(-833902895));
            if (null == node)
            {
                return true;
            }

            XmlElement xmlGroupId = node[ResourceStringLoader.LookupString(-833888328)];

            string groupText = xmlGroupId.InnerText;
            if (groupID.ToString() != groupText)
            {
                return true;
            }

            string text = null;
            // Each module node is matched to an existing CurveItem by ID; the name is overwritten
            // on each read.
            foreach (XmlNode moduleNode in node.SelectNodes(ResourceStringLoader.LookupString(-833904327)))
            {
                text = GetChildText(moduleNode, ResourceStringLoader.LookupString(-833885957));

                CurveItem item = modules.Find(Convert.ToInt32(text));
                if (item == null)
                {
                    item = new CurveItem();
                    item.ID = Convert.ToInt32(text);
                    modules.Add(item);
                }

                text = GetChildText(moduleNode, ResourceStringLoader.LookupString(-833885970));
                item.Name = text;

                // A module node without the value-list child makes SelectNodes on null throw,
                // leaving earlier modules already updated while the method returns false.
                XmlNode xmlNodeItemList = moduleNode.SelectSingleNode(ResourceStringLoader.LookupString(-833904329));
                XmlNodeList xmlNodeItemListNodes = xmlNodeItemList.SelectNodes(ResourceStringLoader.LookupString(-833904378));
                int count = 0;
                // Values are passed to AddValue in document order, one int per list node; an empty
                // list adds nothing.
                for (count = 0; count < xmlNodeItemListNodes.Count; count++)
                {
                    text = GetNodeText(xmlNodeItemListNodes[count]);
                    item.AddValue(Convert.ToInt32(text));
                }
            }
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Creates or updates a Channel for each channel node, sets its name, and turns on at most
    /// maxEnabled channels, counted in document order. It then adds entry ids from the node's list.
    /// Returns false if any conversion or missing child throws.
    /// </summary>
    private static bool ReadChannels(XmlNode root, int maxEnabled, ChannelCollection channels, ChannelContext context)
    {
        try
        {
            string text = null;
            XmlNodeList channelNodes = root.SelectNodes(ResourceStringLoader.LookupString(-833904363));
            int enabledCount = 0;

            foreach (XmlNode channelNode in channelNodes)
            {
                text = GetChildText(channelNode, ResourceStringLoader.LookupString(-833885957));

                Channel channel = channels.Find(Convert.ToInt32(text));
                if (channel == null)
                {
                    channel = new Channel();
                    channel.ID = Convert.ToInt32(text);
                    channels.Add(channel);
                }

                text = GetChildText(channelNode, ResourceStringLoader.LookupString(-833885970));
                channel.Name = text;

                // Once enabledCount reaches maxEnabled, the Enabled text is not read and the
                // channel is forced off. With maxEnabled 2 and three nodes all "True", the first
                // two become enabled and the third disabled. With maxEnabled 0, every channel is
                // disabled.
                if (enabledCount < maxEnabled)
                {
                    text = GetChildText(channelNode, ResourceStringLoader.LookupString(-833904274));
                    // Convert.ToBoolean accepts "True" or "False" in any letter case, returns
                    // false for null, and throws FormatException for other text such as "1".
                    bool enabled = Convert.ToBoolean(text);
                    if (enabled)
                    {
                        // Only enabled channels count toward the cap, so disabled ones between
                        // them do not use up a slot.
                        enabledCount++;
                    }
                    channel.Enabled = enabled;
                }
                else
                {
                    channel.Enabled = false;
                }

                XmlNode entryListNode = channelNode.SelectSingleNode(ResourceStringLoader.LookupString(-833904329));
                XmlNodeList entryNodes = entryListNode.SelectNodes(ResourceStringLoader.LookupString(-833904378));
                // The id is looked up with channels.FindEntry across the collection, not in this
                // channel's list; if it is found anywhere, nothing is added to this channel, and a
                // new ChannelEntry goes to this channel only on a miss.
                foreach (XmlNode entryNode in entryNodes)
                {
                    text = GetNodeText(entryNode);
                    ChannelEntry entry = channels.FindEntry(Convert.ToInt32(text));
                    if (entry == null)
                    {
                        entry = new ChannelEntry();
                        entry.SetId(Convert.ToInt32(text));
                        channel.GetEntries().Add(entry);
                    }
                }
            }

            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Fills the shared settings of a ChannelEntry from child elements of root. Value01, Flag05,
    /// Flag06, Flag07 and Value03 are read unconditionally; every other field is read only when its
    /// rules predicate returns true. Each value is stored as soon as it is parsed, so a failure
    /// partway leaves the earlier fields set and returns false.
    /// </summary>
    private static bool ReadSettingsBase(XmlNode root, ChannelEntry entry, FieldRules rules)
    {
        try
        {
            string text = null;
            text = GetChildText(root, ResourceStringLoader.LookupString(-833904259));
            entry.SetValue01(Convert.ToInt32(text));

            // The two flags under this predicate are read together; a rules object that passes it
            // needs both elements present.
            if (rules.__n221f13ae1bf848aaac9efa7b())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904319));
                entry.SetFlag02(Convert.ToBoolean(text));

                text = GetChildText(root, ResourceStringLoader.LookupString(-833904297));
                entry.SetFlag03(Convert.ToBoolean(text));
            }

            if (rules.__n45fe78d4a7396ee433e4cca1())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904206));
                entry.SetFlag04(Convert.ToBoolean(text));
            }

            text = GetChildText(root, ResourceStringLoader.LookupString(-833904253));
            entry.SetFlag05(Convert.ToBoolean(text));

            text = GetChildText(root, ResourceStringLoader.LookupString(-833904238));
            entry.SetFlag06(Convert.ToBoolean(text));

            text = GetChildText(root, ResourceStringLoader.LookupString(-833904134));
            entry.SetFlag07(Convert.ToBoolean(text));

            if (rules.__nb3c32c1f61fba29c99ed44b8())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904189));
                entry.SetFlag08(Convert.ToBoolean(text));
            }

            if (rules.__ne7824179b14939196c124cfb())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904173));
                entry.SetValue07(Convert.ToInt32(text));
            }

            if (rules.__nd3a4b1373d0397a7ad17ad7b())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904608));
                entry.SetFlag09(Convert.ToBoolean(text));
            }

            if (rules.HasFirstFrequency())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904590));
                // Convert.ToDecimal parses with the current culture; under a culture whose group
                // separator is ".", text "438.500" becomes 438500 rather than 438.5.
                entry.SetFirstFrequency(Convert.ToDecimal(text));
            }

            if (rules.__n37592a7f3cd8cad0d8f9a681())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904636));
                entry.SetValue06(Convert.ToInt32(text));
            }

            if (rules.HasScanList())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904533));
                entry.SetScanListId(Convert.ToInt32(text));
            }

            if (rules.__n391dbf44a8c62c62666d545d())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904520));
                entry.SetValue09(Convert.ToInt32(text));
            }

            // Value03 is required regardless of rules; a file lacking it fails here even if all
            // gated fields were absent as intended.
            text = GetChildText(root, ResourceStringLoader.LookupString(-833904566));
            entry.SetValue03(Convert.ToInt32(text));

            if (rules.HasTimeout())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904559));
                entry.SetTimeout(Convert.ToInt32(text));
            }

            if (rules.__n6c51524eebb2fdf0cc74b612())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904469));
                entry.SetValue11(Convert.ToInt32(text));
            }

            if (rules.HasSecondFrequency())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904449));
                entry.SetSecondFrequency(Convert.ToDecimal(text));
            }

            if (rules.__naced42c1323370cc26bd96cc())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904511));
                entry.SetValue05(Convert.ToInt32(text));
            }

            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Reads the shared base settings through ReadSettingsBase, then the extended fields gated by
    /// the features predicates. Passing features where a FieldRules is expected means
    /// FeatureFlagsBase is usable as a FieldRules, so one object decides both the base and the
    /// extended field sets.
    /// </summary>
    private static bool ReadExtendedSettings(XmlNode root, ChannelEntry entry, FeatureFlagsBase features)
    {
        try
        {
            // Base fields are read before the extended ones, so base values are in place even if
            // an extended field later throws.
            ReadSettingsBase(root, entry, features);
            string text = null;

            if (features.__n57bc1938abf15d1e326ddb56())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904492));
                entry.__n37e128280f666bfb59bef52b(Convert.ToInt32(text));
            }

            if (features.HasFeature02())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904391));
                entry.__nc59c51dbeb8b5be8fb88fb9c(Convert.ToInt32(text));
            }

            if (features.__ne9419825fe6ac68a50ad1b77())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904439));
                entry.__neef40646b886aef66c7b5743(Convert.ToInt32(text));
            }

            if (features.__n6c000e32633b94945f5940e5())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904445));
                entry.SetFlag15(Convert.ToBoolean(text));
            }

            if (features.__nfa8842d87b2233096cd48166())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904429));
                entry.SetFlag16(Convert.ToBoolean(text));
            }

            // The two tone values are stored as raw text, while their type fields are converted to
            // int; all four elements are read under the single HasTones check.
            if (features.HasTones())
            {
                entry.SetFirstTone(GetChildText(root, ResourceStringLoader.LookupString(-833903826)));
                entry.SetSecondTone(GetChildText(root, ResourceStringLoader.LookupString(-833903811)));
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903864));
                entry.SetFirstToneType(Convert.ToInt32(text));
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903846));
                entry.SetSecondToneType(Convert.ToInt32(text));
            }

            if (features.__n5ccd0bfafd89aecea4c07e06())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903768));
                entry.__n115888384d3b4288b9fbbaee(Convert.ToInt32(text));
            }

            // The MDC id and the second MDC id further down are gated separately, so a features
            // object may enable either one alone.
            if (features.HasMdc())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903752));
                entry.SetMdcId(Convert.ToInt32(text));
            }

            if (features.__n6576021d2b93c2d5f868176c())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903808));
                entry.SetFlag21(Convert.ToBoolean(text));
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903786));
                entry.__n45ef375b5f65a7e1bc18766d(Convert.ToInt32(text));
            }

            if (features.__n5a314cd7369e6c866eaff94a())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903683));
            }

            if (features.__n0776d2ad9d16bd79f0bbb75c())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903735));
                entry.__n3d6f2648bc88ee715bc1ee7d(Convert.ToInt32(text));
            }

            if (features.HasSecondMdc())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903737));
                entry.SetSecondMdcId(Convert.ToInt32(text));
            }

            if (features.__nf360efffc57781722a305e9e())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903633));
                entry.SetFlag25(Convert.ToBoolean(text));
            }

            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Reads the base settings first, then a compact set of fields gated by DefaultFeatures
    /// predicates. These fields use the same element keys and setters as the first half of
    /// ReadSettingsVariant.
    /// </summary>
    private static bool ReadCompactSettings(XmlNode root, ChannelEntry entry, DefaultFeatures features)
    {
        try
        {
            ReadSettingsBase(root, entry, features);
            string text = null;

            if (features.__nfde702878a1dcc8c32211fbf())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833880997));
                entry.SetFlag01(Convert.ToBoolean(text));
            }

            if (features.__ncced557b51192c1c91857fb9())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903618));
                entry.SetValue26(Convert.ToInt32(text));
            }

            // The digital address, red alert and receive group ids are stored as ints and are each
            // read only under their own Has check.
            if (features.HasDigitalAddress())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903666));
                entry.SetDigitalAddressId(Convert.ToInt32(text));
            }

            if (features.__n694e6c0ccae81a70246ece0b())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833889793));
                entry.SetFlag10(Convert.ToBoolean(text));
            }

            if (features.IsFeature18Enabled())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903659));
                entry.__n6334d2596e3ad8b621b6a0b8(Convert.ToInt32(text));
            }

            if (features.__n23fd8ccad8007a563f50bce9())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904091));
                entry.SetFlag29(Convert.ToBoolean(text));
            }

            if (features.HasRedAlert())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904120));
                entry.SetRedAlertId(Convert.ToInt32(text));
            }

            if (features.IsFeature02Enabled())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904097));
                entry.SetValue29(Convert.ToInt32(text));
            }

            if (features.HasReceiveGroup())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904032));
                entry.SetReceiveGroupId(Convert.ToInt32(text));
            }

            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Reads the base settings first, then both the compact field set and the extended field set,
    /// each gated by its own MixedRules predicate. The element keys and setters match
    /// ReadCompactSettings and ReadExtendedSettings, so a change to a field's key there should be
    /// mirrored here.
    /// </summary>
    private static bool ReadSettingsVariant(XmlNode root, ChannelEntry entry, MixedRules rules)
    {
        try
        {
            ReadSettingsBase(root, entry, rules);
            string text = null;

            if (rules.__nfe562f8e5d67f920b6cdf081())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833880997));
                entry.SetFlag01(Convert.ToBoolean(text));
            }

            if (rules.__n36a0de0a94a854165e58aea8())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903618));
                entry.SetValue26(Convert.ToInt32(text));
            }

            if (rules.HasDigitalAddress())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903666));
                entry.SetDigitalAddressId(Convert.ToInt32(text));
            }

            if (rules.__n3ade7c8932162f16f061a94f())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833889793));
                entry.SetFlag10(Convert.ToBoolean(text));
            }

            if (rules.__n7d490061d587f25460d5ba50())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903659));
                entry.__n6334d2596e3ad8b621b6a0b8(Convert.ToInt32(text));
            }

            if (rules.__nd1bf43011f4b54f3afa84d5b())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904091));
                entry.SetFlag29(Convert.ToBoolean(text));
            }

            if (rules.HasRedAlert())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904120));
                entry.SetRedAlertId(Convert.ToInt32(text));
            }

            if (rules.__n93ccdebcab3578f7796c1231())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904097));
                entry.SetValue29(Convert.ToInt32(text));
            }

            if (rules.HasReceiveGroup())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904032));
                entry.SetReceiveGroupId(Convert.ToInt32(text));
            }

            // From here the fields follow the same order and keys as in ReadExtendedSettings.
            if (rules.__n2d8b99d4bcab429eeabeff47())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904492));
                entry.__n37e128280f666bfb59bef52b(Convert.ToInt32(text));
            }

            if (rules.AllowsSetting11())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904391));
                entry.__nc59c51dbeb8b5be8fb88fb9c(Convert.ToInt32(text));
            }

            if (rules.__n229573225629e1ed9d104a56())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904439));
                entry.__neef40646b886aef66c7b5743(Convert.ToInt32(text));
            }

            if (rules.__ndaf42ee6eb21637e1eaffe37())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904445));
                entry.SetFlag15(Convert.ToBoolean(text));
            }

            if (rules.__n952617645d2a0c8a69aa5bd2())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833904429));
                entry.SetFlag16(Convert.ToBoolean(text));
            }

            if (rules.HasTones())
            {
                entry.SetFirstTone(GetChildText(root, ResourceStringLoader.LookupString(-833903826)));
                entry.SetSecondTone(GetChildText(root, ResourceStringLoader.LookupString(-833903811)));
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903864));
                entry.SetFirstToneType(Convert.ToInt32(text));
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903846));
                entry.SetSecondToneType(Convert.ToInt32(text));
            }

            if (rules.__n1ebef03fb72f381cceb2cd67())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903768));
                entry.__n115888384d3b4288b9fbbaee(Convert.ToInt32(text));
            }

            if (rules.HasMdc())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903752));
                entry.SetMdcId(Convert.ToInt32(text));
            }

            if (rules.__nd3930a56f824bd59fe4c363f())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903808));
                entry.SetFlag21(Convert.ToBoolean(text));
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903786));
                entry.__n45ef375b5f65a7e1bc18766d(Convert.ToInt32(text));
            }

            if (rules.__ne917a6269819213879baaa33())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903683));
            }

            if (rules.__n3d98223863d4870b9adac71d())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903735));
                entry.__n3d6f2648bc88ee715bc1ee7d(Convert.ToInt32(text));
            }

            if (rules.HasSecondMdc())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903737));
                entry.SetSecondMdcId(Convert.ToInt32(text));
            }

            if (rules.__n29eb9b7c409d9235b3b6a782())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903633));
                entry.SetFlag25(Convert.ToBoolean(text));
            }

            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Finds the items section under the project root and, when its group id matches groupID,
    /// copies the limit and enabled values into registry. items only decides which of the two
    /// values are read; nothing is stored in it. A missing section or another group id returns true
    /// with no change.
    /// </summary>
    private static bool ReadItems(ref XmlDocument doc, ItemRegistry registry, ItemSet items, byte groupID)
    {
        try
        {
            XmlNode root = doc.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
            XmlNode node = root.SelectSingleNode(ResourceStringLoader.LookupString(-833904014));
            if (null == node)
            {
                return true;
            }

            string text;
            XmlElement xmlGroupId = node[ResourceStringLoader.LookupString(-833888328)];
            string groupText = xmlGroupId.InnerText;
            if (groupID.ToString() != groupText)
            {
                return true;
            }

            // The limit is applied before the enabled flag; if the enabled text fails to parse,
            // the registry keeps the new limit and the method returns false.
            if (items.HasLimit())
            {
                text = GetChildText(node, ResourceStringLoader.LookupString(-833904057));
                registry.SetLimit(Convert.ToInt32(text));
            }

            if (items.HasEnabled())
            {
                text = GetChildText(node, ResourceStringLoader.LookupString(-833904044));
                registry.SetEnabled(Convert.ToBoolean(text));
            }

            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Sets the device ID and name unconditionally, then each capability-gated setting, then
    /// appends every code from the code list. Returns false on the first failing read, keeping what
    /// was already set.
    /// </summary>
    private static bool ReadDevice(XmlNode root, DeviceProfile device, BaseCapabilities capabilities)
    {
        try
        {
            // A missing or non-numeric ID throws before anything else on the device changes,
            // except when the text is null, which Convert.ToInt32 turns into ID 0.
            string text = GetChildText(root, ResourceStringLoader.LookupString(-833885957));
            device.ID = Convert.ToInt32(text);
            device.Name = GetChildText(root, ResourceStringLoader.LookupString(-833885970));

            if (capabilities.HasLocked())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903944));
                device.SetLocked(Convert.ToBoolean(text));
            }

            if (capabilities.HasScanDelay())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903988));
                device.SetScanDelay(Convert.ToInt32(text));
            }

            if (capabilities.HasPauseMs())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903982));
                device.SetPauseMs(Convert.ToInt32(text));
            }

            if (capabilities.HasLimit())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903903));
                device.SetLimit(Convert.ToInt32(text));
            }

            if (capabilities.HasRepeatCount())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903883));
                device.SetRepeatCount(Convert.ToInt32(text));
            }

            if (capabilities.HasEnabled())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833903910));
                device.SetEnabled(Convert.ToBoolean(text));
            }

            if (capabilities.HasMaxTotal())
            {
                text = GetChildText(root, ResourceStringLoader.LookupString(-833901269));
                device.SetMaxTotal(Convert.ToInt32(text));
            }

            // The code list child is required; if it is absent, SelectNodes on null throws after
            // all settings were applied, and the method returns false.
            XmlNode codeListNode = root.SelectSingleNode(ResourceStringLoader.LookupString(-833904329));
            XmlNodeList codeNodes = codeListNode.SelectNodes(ResourceStringLoader.LookupString(-833904378));
            foreach (XmlNode codeNode in codeNodes)
            {
                text = GetNodeText(codeNode);
                // Codes go to AddCode in document order, one int per node.
                device.AddCode(Convert.ToInt32(text));
            }

            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Exports the document of the owner's active MDI child and writes it to that child's file
    /// name; if export fails, it shows an error message to owner. A null owner, an owner that is
    /// not an MDI container, or an active child that is not a ChildDocument makes the call return
    /// with no effect.
    /// </summary>
    public static void SaveActiveMdiChild(Form owner)
    {
        if (owner == null)
            return;

        if (owner.IsMdiContainer && (owner.ActiveMdiChild != null)
            && (owner.ActiveMdiChild is ChildDocument))
        {
            ChildDocument mdiChild;
            mdiChild = owner.ActiveMdiChild as ChildDocument;

            if (mdiChild != null)
            {
                byte[] data;

                // SaveProjectFile is called only when TryExportProject reports success, so a
                // failed export never writes bytes to disk; message 5639 is shown instead.
                if (TryExportProject(mdiChild.GetDocument(), out data))
                    SaveProjectFile(owner, data, mdiChild.GetFileName());
                else
                    ErrorReporter.ShowMessage(owner, DeviceFinder.GetText(5639));
            }
        }
    }
}
