/*
 * Serializes several kinds of device and project settings into XML through a shared XmlWriter,
 * with one private static WriteElement overload per settings type. Most overloads open their own
 * element, write a version child first, add children whose presence depends on capability, option
 * or schema flags, and then close the element. The ItemCatalog overload instead writes into an
 * element the caller has already opened. Child names come from ResourceStringLoader lookups and
 * values mostly from ToString, passed to WriteChildElement or a WriteChildElements overload. Every
 * overload catches any exception and returns false, which can leave the writer partway through an
 * element, so callers must check the result before writing more.
 */
using System;
using System.Xml;

internal sealed partial class ProjectFile
{
    /// <summary>
    /// Writes one channel-settings element. The version child is always written, and each other
    /// child only when its capability flag is set, so a reader must treat every child except the
    /// version as optional. On any exception the element may be left open with part of its
    /// children written.
    /// The method then returns false, and the caller has to discard or abandon the writer, because
    /// the XML stream is no longer well formed at that point.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, ChannelSettingsWriter settings, ChannelCapabilities capabilities, byte version)
    {
        // Holds the looked-up name for the current optional child. It is reassigned before each
        // conditional write, so no value carries over from one branch to the next.
        string elementName;
        try
        {
            // The version child below uses the same lookup key as every other versioned writer in
            // this file, so all of them share one version element name.
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833889972));
            // Version is written before any optional child, so it is the first child a reader
            // finds even when every capability flag is false.
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            // Each capability flag is tested on its own, apart from the extended group further
            // down. Any combination of these children can therefore appear, in the fixed order of
            // the code.
            if (capabilities.ConfigPassSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833889966);
                WriteChildElement(writer, elementName, settings.ConfigPassEnable.ToString());
            }
            if (capabilities.InitSignalTypeSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833889881);
                WriteChildElement(writer, elementName, settings.InitSignalType.ToString());
            }
            if (capabilities.DhcpSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833889912);
                WriteChildElement(writer, elementName, settings.DhcpMode.ToString());
            }
            if (capabilities.DeviceNameSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833885970);
                WriteChildElement(writer, elementName, settings.DeviceName.ToString());
            }
            if (capabilities.DnsSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833889895);
                WriteChildElement(writer, elementName, settings.DnsEnable.ToString());
            }
            if (capabilities.DnsAddressEnableSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833889816);
                WriteChildElement(writer, elementName, settings.DnsAddressEnable.ToString());
            }
            // SyncEnable is written without a capability check. Together with the version, it
            // therefore appears in every channel element this method completes.
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833889793), settings.SyncEnable.ToString());
            if (capabilities.AllEnableSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833889856);
                // Under AllEnableSupported the value written is TouchScreenEnable. The same
                // property is written again under TouchScreenSupported in the extended group, with
                // a different element name.
                WriteChildElement(writer, elementName, settings.TouchScreenEnable.ToString());
            }
            if (capabilities.LimitFlowSupported)
            {
                // This name's lookup key is also used for option 16 of the toggle element, so the
                // two elements share that child name.
                elementName = ResourceStringLoader.LookupString(-833896044);
                WriteChildElement(writer, elementName, settings.LimitFlowEnable.ToString());
            }
            if (capabilities.LimitFlowCountSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833889838);
                WriteChildElement(writer, elementName, settings.LimitFlowCount.ToString());
            }
            if (capabilities.DnsModeSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890246);
                WriteChildElement(writer, elementName, settings.DnsMode.ToString());
            }
            if (capabilities.LimitFlowLoseTimeSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890289);
                WriteChildElement(writer, elementName, settings.LimitFlowLoseTime.ToString());
            }
            if (capabilities.NetTimeoutSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890278);
                WriteChildElement(writer, elementName, settings.NetTimeoutEnable.ToString());
            }
            if (capabilities.ServerPortSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890206);
                WriteChildElement(writer, elementName, settings.ServerPort.ToString());
            }
            if (capabilities.NetWorkTimeOutSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890192);
                WriteChildElement(writer, elementName, settings.NetWorkTimeOut.ToString());
            }
            if (capabilities.ProductPasswordSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890238);
                WriteChildElement(writer, elementName, settings.ProductPassword.ToString());
            }
            if (capabilities.ServerAddressSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890221);
                // Every occurrence of one looked-up substring is removed from the server address
                // before writing. The DNS address and the speed text get the same removal. If the
                // address is null, Replace throws, the catch runs and the method returns false.
                string text = settings.ServerAddress.Replace(ResourceStringLoader.LookupString(-833901453), string.Empty);
                WriteChildElement(writer, elementName, text);
            }
            if (capabilities.SendInfoTimeSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890142);
                WriteChildElement(writer, elementName, settings.SendInfoTime.ToString());
            }
            if (capabilities.ServerEnableSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890164);
                WriteChildElement(writer, elementName, settings.ServerEnable.ToString());
            }
            if (capabilities.LimitFlowRunTimeSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890156);
                WriteChildElement(writer, elementName, settings.LimitFlowRunTime.ToString());
            }
            if (capabilities.SyncIntervalSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890073);
                WriteChildElement(writer, elementName, settings.SyncInterval.ToString());
            }
            if (capabilities.DnsAddressSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890101);
                // The DNS address goes through the same substring removal as the server address,
                // and its child name differs from the DNS mode and DNS enable children above.
                string text = settings.DnsAddress.Replace(ResourceStringLoader.LookupString(-833901453), string.Empty);
                WriteChildElement(writer, elementName, text);
            }
            if (capabilities.ConfigPassLevelSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833890094);
                WriteChildElement(writer, elementName, settings.ConfigPassLevel.ToString());
            }
            if (capabilities.AutoAcquireDnsSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833889476);
                WriteChildElement(writer, elementName, settings.AutoAcquireDns.ToString());
            }
            if (capabilities.ComTimeOutSupported)
            {
                elementName = ResourceStringLoader.LookupString(-833889523);
                WriteChildElement(writer, elementName, settings.ComTimeOut.ToString());
            }
            // The seven children below need both ExtendedSupported and their own flag. When
            // ExtendedSupported is false none of them is written, whatever their own flags say.
            if (capabilities.ExtendedSupported)
            {
                if (capabilities.ComTimeoutEnableSupported)
                {
                    elementName = ResourceStringLoader.LookupString(-833889512);
                    WriteChildElement(writer, elementName, settings.ComTimeoutEnable.ToString());
                }
                if (capabilities.InitSignalTypeEnableSupported)
                {
                    elementName = ResourceStringLoader.LookupString(-833889436);
                    WriteChildElement(writer, elementName, settings.InitSignalTypeEnable.ToString());
                }
                if (capabilities.TouchScreenSupported)
                {
                    elementName = ResourceStringLoader.LookupString(-833889462);
                    WriteChildElement(writer, elementName, settings.TouchScreenEnable.ToString());
                }
                if (capabilities.TouchScreenModeSupported)
                {
                    elementName = ResourceStringLoader.LookupString(-833889445);
                    WriteChildElement(writer, elementName, settings.TouchScreenMode.ToString());
                }
                if (capabilities.TouchScreenTimeoutSupported)
                {
                    elementName = ResourceStringLoader.LookupString(-833889372);
                    WriteChildElement(writer, elementName, settings.TouchScreenTimeout.ToString());
                }
                if (capabilities.AutoAcquireDnsEnableSupported)
                {
                    elementName = ResourceStringLoader.LookupString(-833889407);
                    WriteChildElement(writer, elementName, settings.AutoAcquireDnsEnable.ToString());
                }
                if (capabilities.SendDataTimeSupported)
                {
                    elementName = ResourceStringLoader.LookupString(-833889385);
                    WriteChildElement(writer, elementName, settings.SendDataTime.ToString());
                }
            }
            // Closes the element opened at the top. It is reached only when no child write
            // threw, which is the one path that returns true.
            writer.WriteEndElement();
            return true;
        }
        catch (Exception exc)
        {
            // The exception text goes to the console in white. This is the only writer in the file
            // that logs before returning false; the others drop the exception silently.
            ConsoleLog.Write(exc.ToString(), ConsoleColor.White);
            return false;
        }
    }

    /// <summary>
    /// Writes one device element: the optional number child, the main level, a container of
    /// level entries, the optional auxiliary block, and the optional full level list. Start and end
    /// calls must stay paired in this order. Any added branch that opens an element has to close it
    /// inside the same branch, or every later element nests under the wrong parent.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, DeviceSettings device, ProfileOptions options, FieldSchema schema, byte version)
    {
        // The value and step element names are looked up once and shared by every level element,
        // so all level elements use the same two child names.
        string valueName = ResourceStringLoader.LookupString(-833889736);
        string stepName = ResourceStringLoader.LookupString(-833889781);
        try
        {
            // The device element opens with the shared version child, and the number child follows
            // only when the profile options ask for it.
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833889288));
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            if (options.IncludesNumber())
            {
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833889329), device.Number().ToString());
            }
            // A level element is written only when its schema field includes the primary value.
            // The step child is checked inside that branch, so a step never appears without its
            // value; with primary included and secondary excluded, the element holds one value
            // child.
            if (schema.MainLevelField().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889321));
                WriteChildElement(writer, valueName, device.MainLevel().Primary().ToString());
                if (schema.MainLevelField().IncludesSecondary())
                {
                    WriteChildElement(writer, stepName, device.MainLevel().Secondary().ToString());
                }
                writer.WriteEndElement();
            }

            // The levels container opens unconditionally. It is written even when none of the five
            // level fields includes a primary value, and is then empty.
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833889765));
            if (schema.LevelField0().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889687));
                // Each enabled field reads a fixed index, so Levels() must hold at least one more
                // entry than the highest enabled index, for example five when LevelField4 includes
                // its primary value.
                WriteChildElement(writer, valueName, device.Levels()[0].Primary().ToString());
                if (schema.LevelField0().IncludesSecondary())
                {
                    WriteChildElement(writer, stepName, device.Levels()[0].Secondary().ToString());
                }
                writer.WriteEndElement();
            }
            if (schema.LevelField1().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889689));
                WriteChildElement(writer, valueName, device.Levels()[1].Primary().ToString());
                if (schema.LevelField1().IncludesSecondary())
                {
                    WriteChildElement(writer, stepName, device.Levels()[1].Secondary().ToString());
                }
                writer.WriteEndElement();
            }
            if (schema.LevelField2().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889675));
                WriteChildElement(writer, valueName, device.Levels()[2].Primary().ToString());
                if (schema.LevelField2().IncludesSecondary())
                {
                    WriteChildElement(writer, stepName, device.Levels()[2].Secondary().ToString());
                }
                writer.WriteEndElement();
            }
            if (schema.LevelField3().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889725));
                WriteChildElement(writer, valueName, device.Levels()[3].Primary().ToString());
                if (schema.LevelField3().IncludesSecondary())
                {
                    WriteChildElement(writer, stepName, device.Levels()[3].Secondary().ToString());
                }
                writer.WriteEndElement();
            }
            if (schema.LevelField4().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889711));
                WriteChildElement(writer, valueName, device.Levels()[4].Primary().ToString());
                if (schema.LevelField4().IncludesSecondary())
                {
                    WriteChildElement(writer, stepName, device.Levels()[4].Secondary().ToString());
                }
                writer.WriteEndElement();
            }
            // Closes the levels container before the aux block starts, so the aux elements become
            // its siblings rather than its children.
            writer.WriteEndElement();

            // HasAuxLevels gates the whole auxiliary block. The aux container is still written
            // when none of the three aux fields includes a primary value.
            if (options.HasAuxLevels())
            {
                if (schema.AuxLevelField().IncludesPrimary())
                {
                    writer.WriteStartElement(ResourceStringLoader.LookupString(-833889617));
                    WriteChildElement(writer, valueName, device.AuxLevel().Primary().ToString());
                    if (schema.AuxLevelField().IncludesSecondary())
                    {
                        WriteChildElement(writer, stepName, device.AuxLevel().Secondary().ToString());
                    }
                    writer.WriteEndElement();
                }
                // Only aux indexes 0 to 2 are written here, against 0 to 4 for the main levels.
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889614));
                if (schema.AuxLevelField0().IncludesPrimary())
                {
                    // The three aux level elements reuse the lookup keys of the first three main
                    // level elements, so a reader can tell them apart only by the container they
                    // sit in.
                    writer.WriteStartElement(ResourceStringLoader.LookupString(-833889687));
                    WriteChildElement(writer, valueName, device.AuxLevels()[0].Primary().ToString());
                    if (schema.AuxLevelField0().IncludesSecondary())
                    {
                        WriteChildElement(writer, stepName, device.AuxLevels()[0].Secondary().ToString());
                    }
                    writer.WriteEndElement();
                }
                if (schema.AuxLevelField1().IncludesPrimary())
                {
                    writer.WriteStartElement(ResourceStringLoader.LookupString(-833889689));
                    WriteChildElement(writer, valueName, device.AuxLevels()[1].Primary().ToString());
                    if (schema.AuxLevelField1().IncludesSecondary())
                    {
                        WriteChildElement(writer, stepName, device.AuxLevels()[1].Secondary().ToString());
                    }
                    writer.WriteEndElement();
                }
                if (schema.AuxLevelField2().IncludesPrimary())
                {
                    writer.WriteStartElement(ResourceStringLoader.LookupString(-833889675));
                    WriteChildElement(writer, valueName, device.AuxLevels()[2].Primary().ToString());
                    if (schema.AuxLevelField2().IncludesSecondary())
                    {
                        WriteChildElement(writer, stepName, device.AuxLevels()[2].Secondary().ToString());
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            // The level list differs from the fixed five-index container above: it walks every
            // entry Levels() returns, one element each, so its length follows the data and not the
            // schema.
            if (options.IncludesLevelList())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889662));
                foreach (LevelEntry level in device.Levels())
                {
                    writer.WriteStartElement(ResourceStringLoader.LookupString(-833889567));
                    // The entry's children come from the WriteChildElements overload for
                    // LevelEntry. An exception from it also lands in this method's catch.
                    WriteChildElements(writer, level);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // Closes the device element. Every start call above has been matched by this point,
            // which is why true is returned only afterwards.
            writer.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            // Nothing is logged here; the exception is dropped and the caller sees only false.
            return false;
        }
    }

    /// <summary>
    /// Writes one text-message element, holding one child per catalog entry. An empty
    /// catalog still produces the element with only its version child.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, TextCatalog catalog, byte version)
    {
        try
        {
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833903298));
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            // Entries are written in the order Entries() yields them, with no sorting or
            // de-duplication, so a repeated entry appears as a repeated element.
            foreach (ShortMessageEntry entry in catalog.Entries())
            {
                // The entry element name uses the same lookup key as the toggle writer's option 2
                // child.
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833903331));
                // The children of each entry are written by the shared overload, so all entries
                // share one layout.
                WriteChildElements(writer, entry);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            // An exception from any entry stops the loop, leaving the earlier entries written
            // inside an element that is never closed.
            return false;
        }
    }

    /// <summary>
    /// Writes the toggle options. Toggles 3 to 26 sit in four groups, and a toggle is
    /// written only when both its group switch and its own flag are set. Toggles 1 and 2 have no
    /// group switch.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, ToggleSettings settings, ToggleFeatures features, byte version)
    {
        try
        {
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833903250));
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            // Option 1 is read through GetLimit and gated by HasModeValue, and option 2 is gated
            // by HasModeSwitch.
            if (features.HasModeValue())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833903245), settings.GetLimit().ToString());
            if (features.HasModeSwitch())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833903331), settings.GetOption02().ToString());
            // Flag numbers do not follow option numbers. In this group option 3 is gated by
            // HasFlag01, option 7 by HasFlag02 and option 8 by HasFlag03, so check any change
            // against this mapping rather than matching digits.
            if (features.HasGroup1())
            {
                if (features.HasFlag01())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903292), settings.GetOption03().ToString());
                if (features.HasFlag04())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903276), settings.GetOption04().ToString());
                if (features.HasFlag05())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903194), settings.GetOption05().ToString());
                if (features.HasFlag06())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903222), settings.GetOption06().ToString());
                if (features.HasFlag02())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903201), settings.GetOption07().ToString());
                if (features.HasFlag03())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903128), settings.GetOption08().ToString());
                if (features.HasFlag07())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903109), settings.GetOption09().ToString());
            }
            // In group 2 the order is reversed: HasFlag09 gates option 10 and HasFlag08 gates
            // option 11.
            if (features.HasGroup2())
            {
                if (features.HasFlag09())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903153), settings.GetOption10().ToString());
                if (features.HasFlag08())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903140), settings.GetOption11().ToString());
            }
            if (features.HasGroup3())
            {
                if (features.HasFlag11())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903572), settings.GetOption12().ToString());
                if (features.HasFlag10())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903555), settings.GetOption13().ToString());
                if (features.HasFlag12())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903608), settings.GetOption14().ToString());
            }
            // Group 4 holds twelve options, 15 to 26, each behind one of the flags 13 to 24, which
            // are not in numeric order.
            if (features.HasGroup4())
            {
                if (features.HasFlag16())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903591), settings.GetOption15().ToString());
                // Options 16, 20, 22 and 26 reuse the lookup keys of the channel writer's
                // LimitFlow, LimitFlowLoseTime, ServerAddress and ComTimeOut children, so those
                // child names match across the two elements.
                if (features.HasFlag23())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833896044), settings.GetOption16().ToString());
                if (features.HasFlag17())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903511), settings.GetOption17().ToString());
                if (features.HasFlag18())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903493), settings.GetOption18().ToString());
                if (features.HasFlag19())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903542), settings.GetOption19().ToString());
                if (features.HasFlag21())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833890289), settings.GetOption20().ToString());
                if (features.HasFlag15())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903521), settings.GetOption21().ToString());
                // Option 22 is written through ToString alone. Unlike the channel server address,
                // no substring is removed from it first.
                if (features.HasFlag24())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833890221), settings.GetOption22().ToString());
                if (features.HasFlag20())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903445), settings.GetOption23().ToString());
                if (features.HasFlag13())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903431), settings.GetOption24().ToString());
                if (features.HasFlag14())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833903480), settings.GetOption25().ToString());
                if (features.HasFlag22())
                    WriteChildElement(writer, ResourceStringLoader.LookupString(-833889523), settings.GetOption26().ToString());
            }
            // Children always come out in option order, 1 and 2 and then groups 1 to 4, whichever
            // flags are set.
            writer.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// The speed element has no option checks, so all six children are always written along with
    /// the version. The levels parameter is not read here.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, SpeedSettings speed, LevelSettings levels, byte version)
    {
        try
        {
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833903461));
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            // The level child uses the same lookup key as the catalog item's offset child.
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833903379), speed.Level().ToString());
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833903386), speed.Step().ToString());
            // The text loses every occurrence of the shared looked-up substring, as the channel
            // addresses do. A null Text() makes Replace throw, and the method returns false.
            string text = speed.Text().Replace(ResourceStringLoader.LookupString(-833901453), string.Empty);
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833903369), text);
            // Low, high and default levels are written as given; nothing here checks that the
            // default lies between low and high.
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833903419), speed.LowLevel().ToString());
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833903402), speed.HighLevel().ToString());
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833902809), speed.DefaultLevel().ToString());
            writer.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// This writer opens no element of its own, so every child lands in the element the caller
    /// has already started. An exception from the writer is caught here and turns into false.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, ItemCatalog catalog, BoolOptions options, byte version)
    {
        try
        {
            // The version child comes first here too, so the caller's open element carries it
            // even when none of the four option flags apply.
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            // Each option flag controls one catalog value, and the pairing follows the code rather
            // than the names: IsSealed writes LockState and IsTemporary writes LockLevel.
            if (options.IsReadOnly())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833902833), catalog.IsReadOnly().ToString());
            if (options.IsDisposed())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833902818), catalog.IsDisposed().ToString());
            if (options.IsSealed())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833902745), catalog.LockState().ToString());
            if (options.IsTemporary())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833902783), catalog.LockLevel().ToString());
            // Returns true without closing anything; the caller's open element stays open, and the
            // caller must end it.
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Writes one catalog item. The ID and Name children are unconditional, and the rest follow
    /// the feature flags. This writer takes no version, so the item element carries no version
    /// child.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, CatalogItem item, FeatureFlags flags)
    {
        try
        {
            // The Name child shares its lookup key with the channel writer's device name child, so
            // both elements use the same name for it.
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833894361));
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833885957), item.ID.ToString());
            WriteChildElement(writer, ResourceStringLoader.LookupString(-833885970), item.Name.ToString());
            // Fourteen flags follow in a fixed order, each adding one child. An item with every
            // flag set has sixteen children, and one with no flags has only ID and Name.
            if (flags.HasPriority())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833902671), item.GetPriority().ToString());
            if (flags.HasSlot())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833902719), item.GetSlot().ToString());
            if (flags.HasType())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833902698), item.GetItemType().ToString());
            if (flags.HasColor())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833902595), item.GetColor().ToString());
            if (flags.HasAmount())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833902655), item.GetAmount().ToString());
            if (flags.HasGroup())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833903064), item.GetGroup().ToString());
            if (flags.HasRetries())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833903066), item.GetRetries().ToString());
            if (flags.HasCount())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833903092), item.GetCount().ToString());
            // The offset child reuses the lookup key of the speed element's level child.
            if (flags.HasOffset())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833903379), item.GetOffset().ToString());
            if (flags.HasThreshold())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833903077), item.GetThreshold().ToString());
            if (flags.HasChannel())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833902993), item.GetChannel().ToString());
            if (flags.HasMode())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833902979), item.GetMode().ToString());
            if (flags.HasLevel())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833903027), item.GetLevel().ToString());
            if (flags.HasTimeout())
                WriteChildElement(writer, ResourceStringLoader.LookupString(-833903009), item.GetTimeout().ToString());
            // Closes the item element, so consecutive calls produce sibling item elements under
            // whatever element the caller has open.
            writer.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            // As in the other silent writers, an exception leaves the item element open, and only
            // false reaches the caller.
            return false;
        }
    }
}
