/*
 * Reads settings sections from an XML project document into objects that already exist, with one
 * static reader per section, and every reader follows the same pattern. A reader finds its section
 * by names fetched from ResourceStringLoader by number and compares the section's version child
 * with the expected byte. It then reads child texts through GetChildText, converts them with
 * Convert or Enum.Parse and passes them to setters on the target. In most readers, capability
 * objects decide which children are looked up at all. Any exception yields false, and values
 * already set stay set; in the four document-level readers a missing section yields true, and in
 * six readers a version mismatch yields true.
 */
using System;
using System.Xml;

internal sealed partial class ProjectFile
{
    /// <summary>
    /// Fills settings from the device section in this order: the number, the main level, the five
    /// levels, the auxiliary groups, then the level list, with each part gated by options or
    /// schema. A secondary value is read only inside the branch that read its primary, so a schema
    /// that includes a secondary without the primary loads neither. The document is passed by ref
    /// but is only read here.
    /// </summary>
    private static bool LoadDeviceSettings(ref XmlDocument document, DeviceSettings settings, ProfileOptions options, FieldSchema schema, byte version)
    {
        String text = null;
        XmlNode root, section, groupNode, memberNode;
        XmlElement versionElement;
        XmlNodeList memberNodes;
        Int32 index;

        try
        {
            // Every document-level reader starts from this same root lookup. SelectSingleNode
            // returns null when nothing matches, so a document without this root makes the next
            // call throw, and the method returns false.
            root = document.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
            section = root.SelectSingleNode(ResourceStringLoader.LookupString(-833889288));
            // A document without this section counts as nothing to load, which is success, so by
            // the result alone the caller cannot tell it apart from a full load.
            if (section == null) return true;
            versionElement = section[ResourceStringLoader.LookupString(-833888328)];
            // The version is compared as decimal text: a byte 3 becomes "3", so an element holding
            // "3" matches, while "03" or " 3" does not and the whole section is skipped with a
            // true result. A missing version child leaves versionElement null, InnerText throws
            // and the result is false.
            if (version.ToString() != versionElement.InnerText) return true;
            if (options.IncludesNumber())
            {
                text = GetChildText(section, ResourceStringLoader.LookupString(-833889329));
                // Convert.ToInt32 throws FormatException on text such as "abc" and
                // OverflowException on values beyond the Int32 range; either one ends the load
                // with false, and the setters already called stay applied.
                settings.SetNumber(Convert.ToInt32(text));
            }
            // The main level is gated by the schema rather than by options, unlike the number
            // above.
            if (schema.MainLevelField().IncludesPrimary())
            {
                // The main level group stores its primary and secondary as two children, named by
                // the same two lookup keys that every level group below uses.
                groupNode = section.SelectSingleNode(ResourceStringLoader.LookupString(-833889321));
                text = GetChildText(groupNode, ResourceStringLoader.LookupString(-833889736));
                settings.MainLevel().SetPrimary(Convert.ToInt32(text));
                if (schema.MainLevelField().IncludesSecondary())
                {
                    text = GetChildText(groupNode, ResourceStringLoader.LookupString(-833889781));
                    settings.MainLevel().SetSecondary(Convert.ToInt32(text));
                }
            }
            // The level group is selected even when no level field is enabled. It is dereferenced
            // only inside the enabled branches, so an absent group fails the load only if some
            // level field includes a primary.
            groupNode = section.SelectSingleNode(ResourceStringLoader.LookupString(-833889765));
            if (schema.LevelField0().IncludesPrimary())
            {
                // Levels are tied to the fixed indexes 0 through 4 by child name, not by position,
                // so reordering member nodes in the file does not change which level receives
                // which values.
                memberNode = groupNode.SelectSingleNode(ResourceStringLoader.LookupString(-833889687));
                text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889736));
                settings.Levels()[0].SetPrimary(Convert.ToInt32(text));
                if (schema.LevelField0().IncludesSecondary())
                {
                    text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889781));
                    settings.Levels()[0].SetSecondary(Convert.ToInt32(text));
                }
            }
            if (schema.LevelField1().IncludesPrimary())
            {
                memberNode = groupNode.SelectSingleNode(ResourceStringLoader.LookupString(-833889689));
                text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889736));
                settings.Levels()[1].SetPrimary(Convert.ToInt32(text));
                if (schema.LevelField1().IncludesSecondary())
                {
                    text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889781));
                    settings.Levels()[1].SetSecondary(Convert.ToInt32(text));
                }
            }
            if (schema.LevelField2().IncludesPrimary())
            {
                memberNode = groupNode.SelectSingleNode(ResourceStringLoader.LookupString(-833889675));
                text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889736));
                settings.Levels()[2].SetPrimary(Convert.ToInt32(text));
                if (schema.LevelField2().IncludesSecondary())
                {
                    text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889781));
                    settings.Levels()[2].SetSecondary(Convert.ToInt32(text));
                }
            }
            if (schema.LevelField3().IncludesPrimary())
            {
                memberNode = groupNode.SelectSingleNode(ResourceStringLoader.LookupString(-833889725));
                text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889736));
                settings.Levels()[3].SetPrimary(Convert.ToInt32(text));
                if (schema.LevelField3().IncludesSecondary())
                {
                    text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889781));
                    settings.Levels()[3].SetSecondary(Convert.ToInt32(text));
                }
            }
            if (schema.LevelField4().IncludesPrimary())
            {
                memberNode = groupNode.SelectSingleNode(ResourceStringLoader.LookupString(-833889711));
                text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889736));
                settings.Levels()[4].SetPrimary(Convert.ToInt32(text));
                if (schema.LevelField4().IncludesSecondary())
                {
                    text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889781));
                    settings.Levels()[4].SetSecondary(Convert.ToInt32(text));
                }
            }
            // The auxiliary groups are read only when options allow it. Their member nodes reuse
            // the first three level member names and differ only by their parent group.
            if (options.HasAuxLevels())
            {
                if (schema.AuxLevelField().IncludesPrimary())
                {
                    groupNode = section.SelectSingleNode(ResourceStringLoader.LookupString(-833889617));
                    text = GetChildText(groupNode, ResourceStringLoader.LookupString(-833889736));
                    settings.AuxLevel().SetPrimary(Convert.ToInt32(text));
                    if (schema.AuxLevelField().IncludesSecondary())
                    {
                        text = GetChildText(groupNode, ResourceStringLoader.LookupString(-833889781));
                        settings.AuxLevel().SetSecondary(Convert.ToInt32(text));
                    }
                }
                // As with the level group, this group is selected before any of its three fields
                // is checked.
                groupNode = section.SelectSingleNode(ResourceStringLoader.LookupString(-833889614));
                if (schema.AuxLevelField0().IncludesPrimary())
                {
                    memberNode = groupNode.SelectSingleNode(ResourceStringLoader.LookupString(-833889687));
                    text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889736));
                    settings.AuxLevels()[0].SetPrimary(Convert.ToInt32(text));
                    if (schema.AuxLevelField0().IncludesSecondary())
                    {
                        text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889781));
                        settings.AuxLevels()[0].SetSecondary(Convert.ToInt32(text));
                    }
                }
                if (schema.AuxLevelField1().IncludesPrimary())
                {
                    memberNode = groupNode.SelectSingleNode(ResourceStringLoader.LookupString(-833889689));
                    text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889736));
                    settings.AuxLevels()[1].SetPrimary(Convert.ToInt32(text));
                    if (schema.AuxLevelField1().IncludesSecondary())
                    {
                        text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889781));
                        settings.AuxLevels()[1].SetSecondary(Convert.ToInt32(text));
                    }
                }
                if (schema.AuxLevelField2().IncludesPrimary())
                {
                    memberNode = groupNode.SelectSingleNode(ResourceStringLoader.LookupString(-833889675));
                    text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889736));
                    settings.AuxLevels()[2].SetPrimary(Convert.ToInt32(text));
                    if (schema.AuxLevelField2().IncludesSecondary())
                    {
                        text = GetChildText(memberNode, ResourceStringLoader.LookupString(-833889781));
                        settings.AuxLevels()[2].SetSecondary(Convert.ToInt32(text));
                    }
                }
            }
            if (options.IncludesLevelList())
            {
                groupNode = section.SelectSingleNode(ResourceStringLoader.LookupString(-833889662));
                // Each selected node supplies an integer for SetCall, an enum name for SetCallType
                // and an integer for SetCallNumber. With two member nodes, only Levels()[0] and
                // Levels()[1] are touched, and later entries keep their old values.
                memberNodes = groupNode.SelectNodes(ResourceStringLoader.LookupString(-833889567));
                for (index = 0; index < memberNodes.Count; index++)
                {
                    // Each member node is applied to the group at the same position, so the
                    // document must not hold more member nodes than settings.Levels() has entries,
                    // or the indexer throws and the whole load reports failure.
                    settings.Levels()[index].SetCall(Convert.ToInt32(GetChildText(memberNodes[index], ResourceStringLoader.LookupString(-833889550))));
                    // This Enum.Parse overload is case-sensitive, so a name must match a
                    // OneTouchCallTypes member exactly. It also accepts a numeric string such as
                    // "2" and casts it even when no member has that value. An unknown name throws
                    // ArgumentException, and the load returns false.
                    settings.Levels()[index].SetCallType((OneTouchCallTypes)Enum.Parse(typeof(OneTouchCallTypes), GetChildText(memberNodes[index], ResourceStringLoader.LookupString(-833889598))));
                    settings.Levels()[index].SetCallNumber(Convert.ToInt32(GetChildText(memberNodes[index], ResourceStringLoader.LookupString(-833903317))));
                }
            }
            // Reaching this point means every enabled part was read; parts whose flags were off
            // keep the values settings had before the call.
            return true;
        }
        catch (Exception)
        {
            // Callers see only the false result.
        }
        return false;
    }

    /// <summary>
    /// Copies message texts from the text section onto entries that catalog already holds, keyed by
    /// each node's id child. No entry is created here, so if GetEntry gives null for an id, setting
    /// Text throws and the method returns false.
    /// </summary>
    private static bool ApplyNodeTexts(ref XmlDocument document, TextCatalog catalog, TextSchema schema, byte version)
    {
        XmlNode root, section;

        try
        {
            root = document.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
            section = root.SelectSingleNode(ResourceStringLoader.LookupString(-833903298));
            if (section == null) return true;
            // The version element is read inline here, so a missing version child throws and
            // yields false rather than a skip.
            if (version.ToString() != section[ResourceStringLoader.LookupString(-833888328)].InnerText) return true;
            foreach (XmlNode entryNode in section.SelectNodes(ResourceStringLoader.LookupString(-833903331)))
            {
                // The id text "12" selects entry 12. Nodes are visited in document order, so when
                // two nodes carry the same id, the later node's text overwrites the earlier one's.
                Int32 id = Convert.ToInt32(GetChildText(entryNode, ResourceStringLoader.LookupString(-833885957)));
                ShortMessageEntry entry = catalog.GetEntry(id);
                entry.Text = GetChildText(entryNode, ResourceStringLoader.LookupString(-833885310));
            }
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Sets one integer limit and up to twenty-five boolean options on settings from the toggle
    /// section, reading each child only when features reports it. Flags 01 to 24 sit under four
    /// group checks, and a flag whose group check fails is skipped even when the flag itself is
    /// set.
    /// </summary>
    private static bool LoadToggleFlags(ref XmlDocument document, ToggleSettings settings, ToggleFeatures features, byte version)
    {
        String text;
        XmlNode root, section;

        try
        {
            root = document.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
            section = root.SelectSingleNode(ResourceStringLoader.LookupString(-833903250));
            if (section == null) return true;
            XmlElement versionElement = section[ResourceStringLoader.LookupString(-833888328)];
            String versionText = versionElement.InnerText;
            if (version.ToString() != versionText) return true;
            // The mode value is the only integer in this section. Every other child goes through
            // Convert.ToBoolean, which accepts True or False in any letter case and with
            // surrounding spaces, but throws FormatException on text such as 1 or yes.
            if (features.HasModeValue())
            {
                text = GetChildText(section, ResourceStringLoader.LookupString(-833903245));
                settings.SetLimit(Convert.ToInt32(text));
            }
            if (features.HasModeSwitch())
            {
                text = GetChildText(section, ResourceStringLoader.LookupString(-833903331));
                settings.SetOption02(Convert.ToBoolean(text));
            }
            // Flag numbers and option numbers do not line up: HasFlag02 feeds SetOption07, while
            // HasFlag04 feeds SetOption04. Any change must keep each check paired with the child
            // name and setter beside it, rather than renumbering by position.
            if (features.HasGroup1())
            {
                if (features.HasFlag01())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903292));
                    settings.SetOption03(Convert.ToBoolean(text));
                }
                if (features.HasFlag04())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903276));
                    settings.SetOption04(Convert.ToBoolean(text));
                }
                if (features.HasFlag05())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903194));
                    settings.SetOption05(Convert.ToBoolean(text));
                }
                if (features.HasFlag06())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903222));
                    settings.SetOption06(Convert.ToBoolean(text));
                }
                if (features.HasFlag02())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903201));
                    settings.SetOption07(Convert.ToBoolean(text));
                }
                if (features.HasFlag03())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903128));
                    settings.SetOption08(Convert.ToBoolean(text));
                }
                if (features.HasFlag07())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903109));
                    settings.SetOption09(Convert.ToBoolean(text));
                }
            }
            // Group 2 reads flag 09 before flag 08. Order matters only because an exception stops
            // the remaining reads and leaves the earlier options set.
            if (features.HasGroup2())
            {
                if (features.HasFlag09())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903153));
                    settings.SetOption10(Convert.ToBoolean(text));
                }
                if (features.HasFlag08())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903140));
                    settings.SetOption11(Convert.ToBoolean(text));
                }
            }
            if (features.HasGroup3())
            {
                if (features.HasFlag11())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903572));
                    settings.SetOption12(Convert.ToBoolean(text));
                }
                if (features.HasFlag10())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903555));
                    settings.SetOption13(Convert.ToBoolean(text));
                }
                if (features.HasFlag12())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903608));
                    settings.SetOption14(Convert.ToBoolean(text));
                }
            }
            // Group 4 covers twelve independent flags; turning one feature off leaves its option
            // at the value it had before.
            if (features.HasGroup4())
            {
                if (features.HasFlag16())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903591));
                    settings.SetOption15(Convert.ToBoolean(text));
                }
                if (features.HasFlag23())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833896044));
                    settings.SetOption16(Convert.ToBoolean(text));
                }
                if (features.HasFlag17())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903511));
                    settings.SetOption17(Convert.ToBoolean(text));
                }
                if (features.HasFlag18())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903493));
                    settings.SetOption18(Convert.ToBoolean(text));
                }
                if (features.HasFlag19())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903542));
                    settings.SetOption19(Convert.ToBoolean(text));
                }
                if (features.HasFlag21())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833890289));
                    settings.SetOption20(Convert.ToBoolean(text));
                }
                if (features.HasFlag15())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903521));
                    settings.SetOption21(Convert.ToBoolean(text));
                }
                if (features.HasFlag24())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833890221));
                    settings.SetOption22(Convert.ToBoolean(text));
                }
                if (features.HasFlag20())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903445));
                    settings.SetOption23(Convert.ToBoolean(text));
                }
                if (features.HasFlag13())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903431));
                    settings.SetOption24(Convert.ToBoolean(text));
                }
                if (features.HasFlag14())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833903480));
                    settings.SetOption25(Convert.ToBoolean(text));
                }
                if (features.HasFlag22())
                {
                    text = GetChildText(section, ResourceStringLoader.LookupString(-833889523));
                    settings.SetOption26(Convert.ToBoolean(text));
                }
            }
            // Also reached when features enabled nothing at all, since only the version had to
            // match.
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Reads six required values from the level section into settings, with no feature gates:
    /// level, step, a text, low, high and default. Each value is stored as read, and nothing here
    /// compares low, high and default, so a file with low 10 and high 5 is accepted as it stands.
    /// </summary>
    private static bool LoadLevelValues(ref XmlDocument document, SpeedSettings settings, LevelSettings levels, byte version)
    {
        String text;
        XmlNode root, section;

        try
        {
            root = document.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
            section = root.SelectSingleNode(ResourceStringLoader.LookupString(-833903461));
            if (section == null) return true;
            XmlElement versionElement = section[ResourceStringLoader.LookupString(-833888328)];
            String versionText = versionElement.InnerText;
            if (version.ToString() != versionText) return true;
            text = GetChildText(section, ResourceStringLoader.LookupString(-833903379));
            settings.SetLevel(Convert.ToInt32(text));
            text = GetChildText(section, ResourceStringLoader.LookupString(-833903386));
            settings.SetStep(Convert.ToInt32(text));
            // This text goes to SetText unconverted; it is the only value in this method that
            // skips a conversion.
            settings.SetText(GetChildText(section, ResourceStringLoader.LookupString(-833903369)));
            text = GetChildText(section, ResourceStringLoader.LookupString(-833903419));
            settings.SetLowLevel(Convert.ToInt32(text));
            text = GetChildText(section, ResourceStringLoader.LookupString(-833903402));
            settings.SetHighLevel(Convert.ToInt32(text));
            text = GetChildText(section, ResourceStringLoader.LookupString(-833902809));
            settings.SetDefaultLevel(Convert.ToInt32(text));
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Reads up to four lock-related values for catalog from the node given, each gated by options.
    /// There is no section lookup or version check, so the caller chooses the node. Returns true
    /// even when options enable none of the values.
    /// </summary>
    private static bool LoadBoolOptions(XmlNode node, ItemCatalog catalog, BoolOptions options)
    {
        string text;
        try
        {
            if (options.IsReadOnly())
            {
                text = GetChildText(node, ResourceStringLoader.LookupString(-833902833));
                catalog.SetReadOnly(Convert.ToBoolean(text));
            }
            if (options.IsDisposed())
            {
                text = GetChildText(node, ResourceStringLoader.LookupString(-833902818));
                catalog.SetDisposed(Convert.ToBoolean(text));
            }
            if (options.IsSealed())
            {
                text = GetChildText(node, ResourceStringLoader.LookupString(-833902745));
                // The sealed option is the lock state, a boolean; the temporary option below is the
                // lock level, a number.
                catalog.SetLockState(Convert.ToBoolean(text));
            }
            if (options.IsTemporary())
            {
                text = GetChildText(node, ResourceStringLoader.LookupString(-833902783));
                catalog.SetLockLevel(Convert.ToInt32(text));
            }
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Merges item nodes from the catalog section into catalog. An item whose id is already known
    /// is updated in place, and any other id gets a new CatalogItem that is added before its fields
    /// are set. The search starts from the node passed in, not from the document root.
    /// </summary>
    private static bool LoadItemCatalog(XmlNode node, ItemCatalog catalog, FeatureFlags flags, byte version)
    {
        XmlNode section;
        XmlElement versionElement;
        String versionText, text;
        CatalogItem item;

        try
        {
            text = null;
            section = node.SelectSingleNode(ResourceStringLoader.LookupString(-833902675));
            versionElement = section[ResourceStringLoader.LookupString(-833888328)];
            versionText = versionElement.InnerText;
            if (version.ToString() != versionText) return true;
            // Worked case: a node with id text "7", where FindItem(7) gives null, creates an item
            // with ID 7 and adds it. A later node also carrying 7 finds that item and overwrites
            // its name and gated fields. Items that no node names are left untouched.
            foreach (XmlNode itemNode in section.SelectNodes(ResourceStringLoader.LookupString(-833894361)))
            {
                text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833885957));
                item = catalog.FindItem(Convert.ToInt32(text));
                if (item == null)
                {
                    item = new CatalogItem();
                    item.ID = Convert.ToInt32(text);
                    catalog.Add(item);
                }
                // The name is read for every item whatever the flags are. A gated field whose flag
                // is off keeps the value an existing item already had, or a new item's initial
                // value.
                item.Name = GetChildText(itemNode, ResourceStringLoader.LookupString(-833885970));
                if (flags.HasPriority())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833902671));
                    item.SetPriority(Convert.ToInt32(text));
                }
                if (flags.HasSlot())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833902719));
                    item.SetSlot(Convert.ToInt32(text));
                }
                if (flags.HasType())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833902698));
                    item.SetItemType(Convert.ToInt32(text));
                }
                if (flags.HasColor())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833902595));
                    item.SetColor(Convert.ToInt32(text));
                }
                if (flags.HasAmount())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833902655));
                    item.SetAmount(Convert.ToInt32(text));
                }
                if (flags.HasGroup())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833903064));
                    item.SetGroup(Convert.ToInt32(text));
                }
                if (flags.HasRetries())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833903066));
                    item.SetRetries(Convert.ToInt32(text));
                }
                if (flags.HasCount())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833903092));
                    item.SetCount(Convert.ToInt32(text));
                }
                if (flags.HasOffset())
                {
                    // The offset child uses the same lookup key as the level child of the level
                    // section, so both name the same element inside their own parents.
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833903379));
                    item.SetOffset(Convert.ToInt32(text));
                }
                if (flags.HasThreshold())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833903077));
                    item.SetThreshold(Convert.ToInt32(text));
                }
                if (flags.HasChannel())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833902993));
                    item.SetChannel(Convert.ToInt32(text));
                }
                if (flags.HasMode())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833902979));
                    item.SetMode(Convert.ToInt32(text));
                }
                if (flags.HasLevel())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833903027));
                    item.SetLevel(Convert.ToInt32(text));
                }
                if (flags.HasTimeout())
                {
                    text = GetChildText(itemNode, ResourceStringLoader.LookupString(-833903009));
                    item.SetTimeout(Convert.ToInt32(text));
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
    /// Does the same find-or-create merge as LoadItemCatalog, but for NamedEntry objects in the
    /// entry section, with fields chosen by reader. A new entry is added to catalog before its name
    /// and fields are set, so if a later conversion throws, the catalog keeps an entry holding only
    /// its ID and whatever was set before the failure.
    /// </summary>
    private static bool LoadItemEntries(XmlNode node, ItemCatalog catalog, EntryReader reader, byte version)
    {
        XmlNode section;
        XmlElement versionElement;
        String versionText, text;

        try
        {
            text = null;
            section = node.SelectSingleNode(ResourceStringLoader.LookupString(-833902941));
            versionElement = section[ResourceStringLoader.LookupString(-833888328)];
            versionText = versionElement.InnerText;
            if (version.ToString() != versionText) return true;
            XmlNodeList entryNodes = section.SelectNodes(ResourceStringLoader.LookupString(-833902965));
            foreach (XmlNode entryNode in entryNodes)
            {
                // The id text stays in text until the gated reads reuse the variable, which is why
                // a new entry's ID is parsed from it before any of those reads run.
                text = GetChildText(entryNode, ResourceStringLoader.LookupString(-833885957));
                NamedEntry entry = catalog.FindEntry(Convert.ToInt32(text));
                if (entry == null)
                {
                    entry = new NamedEntry();
                    entry.ID = Convert.ToInt32(text);
                    catalog.Add(entry);
                }
                entry.Name = GetChildText(entryNode, ResourceStringLoader.LookupString(-833885970));
                if (reader.HasPriority())
                {
                    text = GetChildText(entryNode, ResourceStringLoader.LookupString(-833902671));
                    entry.SetPriority(Convert.ToInt32(text));
                }
                if (reader.HasCapacity())
                {
                    // Capacity has no counterpart among LoadItemCatalog's fields; the keys for
                    // priority, retries, offset, threshold and timeout match the ones used there.
                    text = GetChildText(entryNode, ResourceStringLoader.LookupString(-833902959));
                    entry.SetCapacity(Convert.ToInt32(text));
                }
                if (reader.HasRetries())
                {
                    text = GetChildText(entryNode, ResourceStringLoader.LookupString(-833903066));
                    entry.SetRetries(Convert.ToInt32(text));
                }
                if (reader.HasOffset())
                {
                    text = GetChildText(entryNode, ResourceStringLoader.LookupString(-833903379));
                    entry.SetOffset(Convert.ToInt32(text));
                }
                if (reader.HasThreshold())
                {
                    text = GetChildText(entryNode, ResourceStringLoader.LookupString(-833903077));
                    entry.SetThreshold(Convert.ToInt32(text));
                }
                if (reader.HasTimeout())
                {
                    text = GetChildText(entryNode, ResourceStringLoader.LookupString(-833903009));
                    entry.SetTimeout(Convert.ToInt32(text));
                }
            }
            // Also reached when the section holds no entry nodes, in which case the loop does
            // nothing and catalog is unchanged.
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }
}
