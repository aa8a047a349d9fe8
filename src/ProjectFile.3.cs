using System;
using System.Windows.Forms;
using System.Xml;
using BFDX.DP104.BaseClass.Datas;

internal sealed partial class ProjectFile
{
    /// <summary>
    /// This method returns false only when an exception occurs partway through. The repository is
    /// not rolled back, so any entries read before the failure stay modified.
    /// </summary>
    private static bool ReadSignals(XmlNode root, SignalRepository repository, CallTypeRules rules, byte groupID, bool digital)
    {
        try
        {
            XmlElement xmlGroupId = root[ResourceStringLoader.LookupString(-833888328)];

            string v = xmlGroupId.InnerText;
            // A group id that does not match is a skip, not a failure, so the method returns true
            // with nothing changed. A missing group element makes InnerText throw, and the method
            // then returns false.
            if (groupID.ToString() != v)
            {
                return true;
            }

            string str = null;
            SignalTypes signalType;
            XmlNodeList signalNodes;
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

            foreach (XmlNode rea in signalNodes)
            {
                str = GetChildText(rea, ResourceStringLoader.LookupString(-833885957));

                // This is a find-or-create step. An entry that already has this id is updated in
                // place, so loading merges into the repository rather than replacing it. Only new
                // ids are added.
                AnalogAddressEntry entry = repository.Find(signalType, Convert.ToInt32(str));
                if (entry == null)
                {
                    entry = new AnalogAddressEntry();
                    entry.ID = Convert.ToInt32(str);
                    repository.Add(entry);
                }

                entry.SetType(signalType);
                entry.Name = GetChildText(rea, ResourceStringLoader.LookupString(-833885970));

                str = GetChildText(rea, ResourceStringLoader.LookupString(-833894361));
                entry.SetDataUnit(Convert.ToInt32(str));

                str = GetChildText(rea, ResourceStringLoader.LookupString(-833902876));
                entry.SetDataType(Convert.ToInt32(str));

                str = GetChildText(rea, ResourceStringLoader.LookupString(-833902861));
                // Enum.Parse accepts a member name or a numeric string and is case-sensitive. An
                // unknown name throws, and the catch turns that into false. Entries already
                // updated earlier in the loop keep their changes.
                entry.SetCallType((CallTypes)Enum.Parse(typeof(CallTypes), str));

                str = GetChildText(rea, ResourceStringLoader.LookupString(-833902912));
                entry.SetMsduType(Convert.ToInt32(str));
            }

            return true;
        }
        catch
        {
        }

        return false;
    }

    private static bool ReadModules(ref XmlDocument mDoc, ModuleCollection modules, byte groupID)
    {
        try
        {
            XmlNode node = null;
            XmlNode Temp = mDoc.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
            node = Temp.SelectSingleNode(ResourceStringLoader.LookupString(-833902895));
            if (null == node)
            {
                return true;
            }

            XmlElement xmlGroupId = node[ResourceStringLoader.LookupString(-833888328)];

            string v = xmlGroupId.InnerText;
            // As in ReadSignals, a mismatched group is reported as success. Only a missing module
            // node or a missing group element changes the outcome: the first returns true, the
            // second returns false.
            if (groupID.ToString() != v)
            {
                return true;
            }

            string str = null;
            foreach (XmlNode rea in node.SelectNodes(ResourceStringLoader.LookupString(-833904327)))
            {
                str = GetChildText(rea, ResourceStringLoader.LookupString(-833885957));

                // The id is parsed twice, once for lookup and once for creation. Both parses use
                // the same text, so they always agree.
                CurveItem item = modules.Find(Convert.ToInt32(str));
                if (item == null)
                {
                    item = new CurveItem();
                    item.ID = Convert.ToInt32(str);
                    modules.Add(item);
                }

                str = GetChildText(rea, ResourceStringLoader.LookupString(-833885970));
                item.Name = str;

                // If the list node is missing, SelectSingleNode returns null and the next line
                // throws, so the whole read fails. Any modules read before this point keep their
                // changes.
                XmlNode xmlNodeItemList = rea.SelectSingleNode(ResourceStringLoader.LookupString(-833904329));
                XmlNodeList xmlNodeItemListNodes = xmlNodeItemList.SelectNodes(ResourceStringLoader.LookupString(-833904378));
                int count = 0;
                // Values are passed to AddValue in document order, so the order in the file is the
                // order AddValue receives them.
                for (count = 0; count < xmlNodeItemListNodes.Count; count++)
                {
                    str = GetNodeText(xmlNodeItemListNodes[count]);
                    item.AddValue(Convert.ToInt32(str));
                }
            }
            return true;
        }
        catch (Exception err)
        {
            err.ToString();
        }
        return false;
    }

    /// <summary>
    /// Channels are matched by id and updated in place. New ids are appended in document order. A
    /// failure partway leaves earlier channels changed and makes this method return false.
    /// </summary>
    private static bool ReadChannels(XmlNode root, int maxEnabled, ChannelCollection channels, ChannelContext context)
    {
        try
        {
            string str = null;
            XmlNodeList channelNodes = root.SelectNodes(ResourceStringLoader.LookupString(-833904363));
            int enabledCount = 0;

            foreach (XmlNode item in channelNodes)
            {
                str = GetChildText(item, ResourceStringLoader.LookupString(-833885957));

                Channel channel = channels.Find(Convert.ToInt32(str));
                if (channel == null)
                {
                    channel = new Channel();
                    channel.SetId(Convert.ToInt32(str));
                    channels.Add(channel);
                }

                str = GetChildText(item, ResourceStringLoader.LookupString(-833885970));
                channel.SetName(str);

                // Only the first maxEnabled channels whose flag is true stay enabled, counted in
                // document order. For example, with maxEnabled 2 and flags true, false, true,
                // true, the first and third channels are enabled and the fourth is forced off.
                // Once the cap is reached, the enabled text is not read at all. A value of 0 or
                // less disables every channel.
                if (enabledCount < maxEnabled)
                {
                    str = GetChildText(item, ResourceStringLoader.LookupString(-833904274));
                    bool enabled = Convert.ToBoolean(str);
                    if (enabled)
                    {
                        enabledCount++;
                    }
                    channel.SetEnabled(enabled);
                }
                else
                {
                    channel.SetEnabled(false);
                }

                XmlNode entryListNode = item.SelectSingleNode(ResourceStringLoader.LookupString(-833904329));
                // An entry list node is required for every channel. If it is missing, this line
                // throws and no further channels are read.
                XmlNodeList entryNodes = entryListNode.SelectNodes(ResourceStringLoader.LookupString(-833904378));
                foreach (XmlNode entryNode in entryNodes)
                {
                    str = GetNodeText(entryNode);
                    // Entries are looked up across the whole collection, not just this channel. An
                    // id that already exists under any channel is left where it is and is not
                    // added to this one, so an id appears only once across all channels.
                    ChannelEntry entry = channels.FindEntry(Convert.ToInt32(str));
                    if (entry == null)
                    {
                        entry = new ChannelEntry();
                        entry.SetId(Convert.ToInt32(str));
                        channel.GetEntries().Add(entry);
                    }
                }
            }

            return true;
        }
        catch (Exception err)
        {
            err.ToString();
        }
        return false;
    }

    private static bool ReadSettingsBase(XmlNode root, ChannelEntry entry, FieldRules rules)
    {
        try
        {
            string str = null;
            str = GetChildText(root, ResourceStringLoader.LookupString(-833904259));
            // Convert.ToInt32(string) parses with the current culture and throws on empty or
            // non-numeric text. Any throw here ends the read with false and leaves the fields
            // already set on the entry.
            entry.SetValue01(Convert.ToInt32(str));

            if (rules.SupportsField01())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904319));
                // Convert.ToBoolean(string) accepts only "True" or "False" in any letter case,
                // with surrounding whitespace allowed. Text such as "1" or "yes" throws.
                entry.SetFlag02(Convert.ToBoolean(str));

                str = GetChildText(root, ResourceStringLoader.LookupString(-833904297));
                entry.SetFlag03(Convert.ToBoolean(str));
            }

            if (rules.SupportsField02())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904206));
                entry.SetFlag04(Convert.ToBoolean(str));
            }

            // These three flags are read unconditionally, before Prepare. Every entry element must
            // carry all of them, or the read fails here.
            str = GetChildText(root, ResourceStringLoader.LookupString(-833904253));
            entry.SetFlag05(Convert.ToBoolean(str));

            str = GetChildText(root, ResourceStringLoader.LookupString(-833904238));
            entry.SetFlag06(Convert.ToBoolean(str));

            str = GetChildText(root, ResourceStringLoader.LookupString(-833904134));
            entry.SetFlag07(Convert.ToBoolean(str));

            // Prepare runs after the fields read above it and before every SupportsField03 to
            // SupportsField13 check below it. Keep reads on the correct side of this call, because
            // the later checks are evaluated only after Prepare.
            rules.Prepare();

            if (rules.SupportsField03())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904189));
                entry.SetFlag08(Convert.ToBoolean(str));
            }

            if (rules.SupportsField04())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904173));
                entry.SetValue07(Convert.ToInt32(str));
            }

            if (rules.SupportsField05())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904608));
                entry.SetFlag09(Convert.ToBoolean(str));
            }

            if (rules.SupportsField06())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904590));
                // Convert.ToDecimal(string) uses the current culture's decimal separator. The same
                // file can therefore parse differently, or fail, on a machine with other regional
                // settings.
                entry.SetAmount04(Convert.ToDecimal(str));
            }

            if (rules.SupportsField07())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904636));
                entry.SetValue06(Convert.ToInt32(str));
            }

            if (rules.SupportsField08())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904533));
                entry.SetValue02(Convert.ToInt32(str));
            }

            if (rules.SupportsField09())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904520));
                entry.SetValue09(Convert.ToInt32(str));
            }

            // This field is read whatever the rules allow, so every entry element must carry it.
            str = GetChildText(root, ResourceStringLoader.LookupString(-833904566));
            entry.SetValue03(Convert.ToInt32(str));

            if (rules.SupportsField10())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904559));
                entry.SetValue10(Convert.ToInt32(str));
            }

            if (rules.SupportsField11())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904469));
                entry.SetValue11(Convert.ToInt32(str));
            }

            if (rules.SupportsField12())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904449));
                entry.SetAmount08(Convert.ToDecimal(str));
            }

            if (rules.SupportsField13())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904511));
                entry.SetValue05(Convert.ToInt32(str));
            }

            return true;
        }
        catch (Exception err)
        {
            err.ToString();
        }
        return false;
    }

    private static bool ReadExtendedSettings(XmlNode root, ChannelEntry entry, FeatureFlagsBase features)
    {
        try
        {
            // The bool result of ReadSettingsBase is not checked. If the base read stops partway,
            // the feature fields below are still read, and this method can still return true.
            ReadSettingsBase(root, entry, features);
            string str = null;

            if (features.HasFeature01())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904492));
                entry.SetValue12(Convert.ToInt32(str));
            }

            if (features.HasFeature02())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904391));
                entry.SetValue13(Convert.ToInt32(str));
            }

            if (features.HasFeature03())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904439));
                entry.SetValue14(Convert.ToInt32(str));
            }

            if (features.HasFeature04())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904445));
                entry.SetFlag15(Convert.ToBoolean(str));
            }

            if (features.HasFeature05())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904429));
                entry.SetFlag16(Convert.ToBoolean(str));
            }

            if (features.HasFeature06())
            {
                // These two texts are stored without parsing, so they cannot fail. The two numbers
                // read after them can fail, in which case the texts are already set.
                entry.SetText08(GetChildText(root, ResourceStringLoader.LookupString(-833903826)));
                entry.SetText02(GetChildText(root, ResourceStringLoader.LookupString(-833903811)));
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903864));
                entry.SetValue17(Convert.ToInt32(str));
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903846));
                entry.SetValue18(Convert.ToInt32(str));
            }

            if (features.HasFeature07())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903768));
                entry.SetValue19(Convert.ToInt32(str));
            }

            if (features.HasFeature08())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903752));
                entry.SetValue20(Convert.ToInt32(str));
            }

            // Both values in this pair are read together under one feature. Dropping either read
            // would leave the pair inconsistent in the entry.
            if (features.HasFeature09())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903808));
                entry.SetFlag21(Convert.ToBoolean(str));
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903786));
                entry.SetValue22(Convert.ToInt32(str));
            }

            if (features.HasFeature10())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903683));
            }

            if (features.HasFeature11())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903735));
                entry.SetValue23(Convert.ToInt32(str));
            }

            if (features.HasFeature12())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903737));
                entry.SetValue24(Convert.ToInt32(str));
            }

            if (features.HasFeature13())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903633));
                entry.SetFlag25(Convert.ToBoolean(str));
            }

            return true;
        }
        catch (Exception err)
        {
            err.ToString();
        }
        return false;
    }

    private static bool ReadCompactSettings(XmlNode root, ChannelEntry entry, DefaultFeatures features)
    {
        try
        {
            // The base result is ignored here as well, so a partial base read does not stop the
            // fields below from being read.
            ReadSettingsBase(root, entry, features);
            string str = null;

            // The order of these checks does not follow the feature numbers. Each check guards
            // only its own field, so reordering them changes only which fields are set before a
            // failure.
            if (features.IsFeature21Enabled())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833880997));
                entry.SetFlag01(Convert.ToBoolean(str));
            }

            if (features.IsFeature22Enabled())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903618));
                entry.SetValue26(Convert.ToInt32(str));
            }

            if (features.IsFeature23Enabled())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903666));
                entry.SetValue27(Convert.ToInt32(str));
            }

            if (features.IsFeature24Enabled())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833889793));
                entry.SetFlag10(Convert.ToBoolean(str));
            }

            if (features.IsFeature18Enabled())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903659));
                entry.SetValue28(Convert.ToInt32(str));
            }

            if (features.IsFeature25Enabled())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904091));
                entry.SetFlag29(Convert.ToBoolean(str));
            }

            if (features.IsFeature17Enabled())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904120));
                entry.SetValue30(Convert.ToInt32(str));
            }

            if (features.IsFeature02Enabled())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904097));
                entry.SetValue29(Convert.ToInt32(str));
            }

            if (features.IsFeature12Enabled())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904032));
                entry.SetValue25(Convert.ToInt32(str));
            }

            return true;
        }
        catch (Exception err)
        {
            err.ToString();
        }
        return false;
    }

    private static bool ReadSettingsVariant(XmlNode root, ChannelEntry entry, MixedRules rules)
    {
        try
        {
            // The base result is ignored here too. The MixedRules instance is passed as the
            // FieldRules for the base fields, and the AllowsSetting checks below then gate the
            // extra fields.
            ReadSettingsBase(root, entry, rules);
            string str = null;

            // Settings 01 to 09 read the same elements as ReadCompactSettings, and settings 10 to
            // 22 read the same elements as ReadExtendedSettings. Keep the element keys in step
            // with those two methods.
            if (rules.AllowsSetting01())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833880997));
                entry.SetFlag01(Convert.ToBoolean(str));
            }

            if (rules.AllowsSetting02())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903618));
                entry.SetValue26(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting03())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903666));
                entry.SetValue27(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting04())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833889793));
                entry.SetFlag10(Convert.ToBoolean(str));
            }

            if (rules.AllowsSetting05())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903659));
                entry.SetValue28(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting06())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904091));
                entry.SetFlag29(Convert.ToBoolean(str));
            }

            if (rules.AllowsSetting07())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904120));
                entry.SetValue30(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting08())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904097));
                entry.SetValue29(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting09())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904032));
                entry.SetValue25(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting10())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904492));
                entry.SetValue12(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting11())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904391));
                entry.SetValue13(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting12())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904439));
                entry.SetValue14(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting13())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904445));
                entry.SetFlag15(Convert.ToBoolean(str));
            }

            if (rules.AllowsSetting14())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833904429));
                entry.SetFlag16(Convert.ToBoolean(str));
            }

            if (rules.AllowsSetting15())
            {
                entry.SetText08(GetChildText(root, ResourceStringLoader.LookupString(-833903826)));
                entry.SetText02(GetChildText(root, ResourceStringLoader.LookupString(-833903811)));
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903864));
                entry.SetValue17(Convert.ToInt32(str));
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903846));
                entry.SetValue18(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting16())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903768));
                entry.SetValue19(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting17())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903752));
                entry.SetValue20(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting18())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903808));
                entry.SetFlag21(Convert.ToBoolean(str));
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903786));
                entry.SetValue22(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting19())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903683));
            }

            if (rules.AllowsSetting20())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903735));
                entry.SetValue23(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting21())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903737));
                entry.SetValue24(Convert.ToInt32(str));
            }

            if (rules.AllowsSetting22())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903633));
                entry.SetFlag25(Convert.ToBoolean(str));
            }

            return true;
        }
        catch (Exception err)
        {
            err.ToString();
        }
        return false;
    }

    private static bool ReadItems(ref XmlDocument mDoc, ItemRegistry registry, ItemSet items, byte groupID)
    {
        try
        {
            XmlNode Temp = mDoc.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
            XmlNode node = Temp.SelectSingleNode(ResourceStringLoader.LookupString(-833904014));
            // A project without this node is treated as having nothing to read, and the method
            // returns true.
            if (null == node)
            {
                return true;
            }

            string str;
            XmlElement xmlGroupId = node[ResourceStringLoader.LookupString(-833888328)];
            string v = xmlGroupId.InnerText;
            if (groupID.ToString() != v)
            {
                return true;
            }

            // Each registry value is written only when the item set reports the matching option.
            // Otherwise the registry keeps its previous value.
            if (items.HasOption01())
            {
                str = GetChildText(node, ResourceStringLoader.LookupString(-833904057));
                registry.SetLimit(Convert.ToInt32(str));
            }

            if (items.HasOption02())
            {
                str = GetChildText(node, ResourceStringLoader.LookupString(-833904044));
                registry.SetEnabled(Convert.ToBoolean(str));
            }

            return true;
        }
        catch (Exception err)
        {
            err.ToString();
        }
        return false;
    }

    /// <summary>
    /// The id and name are set before any capability field, so they stay changed even when a later
    /// field fails to parse.
    /// </summary>
    private static bool ReadDevice(XmlNode root, DeviceProfile device, BaseCapabilities capabilities)
    {
        try
        {
            string str = GetChildText(root, ResourceStringLoader.LookupString(-833885957));
            device.ID = Convert.ToInt32(str);
            device.Name = GetChildText(root, ResourceStringLoader.LookupString(-833885970));

            if (capabilities.IsCapability05())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903944));
                device.SetLocked(Convert.ToBoolean(str));
            }

            if (capabilities.IsCapability06())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903988));
                device.SetScanDelay(Convert.ToInt32(str));
            }

            if (capabilities.IsCapability21())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903982));
                device.SetPauseMs(Convert.ToInt32(str));
            }

            if (capabilities.IsCapability10())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903903));
                device.SetLimit(Convert.ToInt32(str));
            }

            if (capabilities.IsCapability22())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903883));
                device.SetRepeatCount(Convert.ToInt32(str));
            }

            if (capabilities.IsCapability04())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833903910));
                device.SetEnabled(Convert.ToBoolean(str));
            }

            if (capabilities.IsCapability23())
            {
                str = GetChildText(root, ResourceStringLoader.LookupString(-833901269));
                device.SetMaxTotal(Convert.ToInt32(str));
            }

            // The code list node is required. If it is missing, the read throws after the device
            // fields above are already set, and the method returns false.
            XmlNode codeListNode = root.SelectSingleNode(ResourceStringLoader.LookupString(-833904329));
            XmlNodeList codeNodes = codeListNode.SelectNodes(ResourceStringLoader.LookupString(-833904378));
            // Each code is passed to AddCode in document order. The codes already on the device
            // are not cleared first.
            foreach (XmlNode codeNode in codeNodes)
            {
                str = GetNodeText(codeNode);
                device.AddCode(Convert.ToInt32(str));
            }

            return true;
        }
        catch (Exception err)
        {
            err.ToString();
        }
        return false;
    }

    public static void SaveActiveMdiChild(Form owner)
    {
        // Without an owner there is no window to query and no parent for the error dialog, so the
        // method returns without doing anything.
        if (owner == null)
            return;

        // The type test is repeated by the "as" cast below. Both guard against a null active
        // child, and against a child that is not a ChildDocument, before the project is read.
        if (owner.IsMdiContainer && (owner.ActiveMdiChild != null)
            && (owner.ActiveMdiChild is ChildDocument))
        {
            ChildDocument mdiChild;
            mdiChild = owner.ActiveMdiChild as ChildDocument;

            if (mdiChild != null)
            {
                byte[] data;

                // The file is written only when the export succeeds. When it fails, nothing is
                // saved and the owner form shows the error instead.
                if (TryExportProject(mdiChild.GetProject(), out data))
                    SaveProjectFile(owner, data, mdiChild.GetFileName());
                else
                    ErrorReporter.ShowError(owner, DeviceFinder.GetString(5639));
            }
        }
    }
}
