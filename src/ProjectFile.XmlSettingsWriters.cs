using System;
using System.Xml;

internal sealed partial class ProjectFile
{
    /// <summary>
    /// Writes one channel-settings element. The version attribute is always written, and
    /// each other attribute only when its capability flag is set, so a reader must treat every
    /// attribute except the version as optional. On any exception the element may be left open with
    /// part of its attributes written.
    /// The method then returns false, and the caller has to discard or abandon the writer, because
    /// the XML stream is no longer well formed at that point.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, ChannelSettingsWriter settings, ChannelCapabilities capabilities, byte version)
    {
        string attributeName;
        try
        {
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833889972));
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            if (capabilities.ConfigPassSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833889966);
                WriteAttribute(writer, attributeName, settings.ConfigPassEnable.ToString());
            }
            if (capabilities.InitSignalTypeSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833889881);
                WriteAttribute(writer, attributeName, settings.InitSignalType.ToString());
            }
            if (capabilities.DhcpSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833889912);
                WriteAttribute(writer, attributeName, settings.DhcpMode.ToString());
            }
            if (capabilities.DeviceNameSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833885970);
                WriteAttribute(writer, attributeName, settings.DeviceName.ToString());
            }
            if (capabilities.DnsSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833889895);
                WriteAttribute(writer, attributeName, settings.DnsEnable.ToString());
            }
            if (capabilities.DnsAddressEnableSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833889816);
                WriteAttribute(writer, attributeName, settings.DnsAddressEnable.ToString());
            }
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833889793), settings.SyncEnable.ToString());
            if (capabilities.AllEnableSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833889856);
                WriteAttribute(writer, attributeName, settings.TouchScreenEnable.ToString());
            }
            if (capabilities.LimitFlowSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833896044);
                WriteAttribute(writer, attributeName, settings.LimitFlowEnable.ToString());
            }
            if (capabilities.LimitFlowCountSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833889838);
                WriteAttribute(writer, attributeName, settings.LimitFlowCount.ToString());
            }
            if (capabilities.DnsModeSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890246);
                WriteAttribute(writer, attributeName, settings.DnsMode.ToString());
            }
            if (capabilities.LimitFlowLoseTimeSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890289);
                WriteAttribute(writer, attributeName, settings.LimitFlowLoseTime.ToString());
            }
            if (capabilities.NetTimeoutSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890278);
                WriteAttribute(writer, attributeName, settings.NetTimeoutEnable.ToString());
            }
            if (capabilities.ServerPortSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890206);
                WriteAttribute(writer, attributeName, settings.ServerPort.ToString());
            }
            if (capabilities.NetWorkTimeOutSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890192);
                WriteAttribute(writer, attributeName, settings.NetWorkTimeOut.ToString());
            }
            if (capabilities.ProductPasswordSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890238);
                WriteAttribute(writer, attributeName, settings.ProductPassword.ToString());
            }
            if (capabilities.ServerAddressSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890221);
                // Every occurrence of the looked-up substring is removed before writing, so the
                // stored text never contains it. When the substring does not appear, the text is
                // written unchanged.
                string text = settings.ServerAddress.Replace(ResourceStringLoader.LookupString(-833901453), string.Empty);
                WriteAttribute(writer, attributeName, text);
            }
            if (capabilities.SendInfoTimeSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890142);
                WriteAttribute(writer, attributeName, settings.SendInfoTime.ToString());
            }
            if (capabilities.ServerEnableSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890164);
                WriteAttribute(writer, attributeName, settings.ServerEnable.ToString());
            }
            if (capabilities.LimitFlowRunTimeSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890156);
                WriteAttribute(writer, attributeName, settings.LimitFlowRunTime.ToString());
            }
            if (capabilities.SyncIntervalSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890073);
                WriteAttribute(writer, attributeName, settings.SyncInterval.ToString());
            }
            if (capabilities.DnsAddressSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890101);
                string text = settings.DnsAddress.Replace(ResourceStringLoader.LookupString(-833901453), string.Empty);
                WriteAttribute(writer, attributeName, text);
            }
            if (capabilities.ConfigPassLevelSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833890094);
                WriteAttribute(writer, attributeName, settings.ConfigPassLevel.ToString());
            }
            if (capabilities.AutoAcquireDnsSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833889476);
                WriteAttribute(writer, attributeName, settings.AutoAcquireDns.ToString());
            }
            if (capabilities.ComTimeOutSupported)
            {
                attributeName = ResourceStringLoader.LookupString(-833889523);
                WriteAttribute(writer, attributeName, settings.ComTimeOut.ToString());
            }
            // Flags 25 to 31 count only when the extended-options switch is on. A set individual
            // flag is ignored while the switch is off.
            if (capabilities.ExtendedSupported)
            {
                if (capabilities.ComTimeoutEnableSupported)
                {
                    attributeName = ResourceStringLoader.LookupString(-833889512);
                    WriteAttribute(writer, attributeName, settings.ComTimeoutEnable.ToString());
                }
                if (capabilities.InitSignalTypeEnableSupported)
                {
                    attributeName = ResourceStringLoader.LookupString(-833889436);
                    WriteAttribute(writer, attributeName, settings.InitSignalTypeEnable.ToString());
                }
                if (capabilities.TouchScreenSupported)
                {
                    attributeName = ResourceStringLoader.LookupString(-833889462);
                    WriteAttribute(writer, attributeName, settings.TouchScreenEnable.ToString());
                }
                if (capabilities.TouchScreenModeSupported)
                {
                    attributeName = ResourceStringLoader.LookupString(-833889445);
                    WriteAttribute(writer, attributeName, settings.TouchScreenMode.ToString());
                }
                if (capabilities.TouchScreenTimeoutSupported)
                {
                    attributeName = ResourceStringLoader.LookupString(-833889372);
                    WriteAttribute(writer, attributeName, settings.TouchScreenTimeout.ToString());
                }
                if (capabilities.AutoAcquireDnsEnableSupported)
                {
                    attributeName = ResourceStringLoader.LookupString(-833889407);
                    WriteAttribute(writer, attributeName, settings.AutoAcquireDnsEnable.ToString());
                }
                if (capabilities.SendDataTimeSupported)
                {
                    attributeName = ResourceStringLoader.LookupString(-833889385);
                    WriteAttribute(writer, attributeName, settings.SendDataTime.ToString());
                }
            }
            // Closes the element opened at the top. It is reached only when no attribute write
            // threw, which is the one path that returns true.
            writer.WriteEndElement();
            return true;
        }
        catch (Exception exc)
        {
            // This is the only writer here that logs the exception before reporting failure. The
            // other writers return false silently.
            string error = exc.ToString();
            ConsoleLog.Write(error, ConsoleColor.White);
            return false;
        }
    }

    /// <summary>
    /// Writes one device element: the optional number attribute, the main level, a container of
    /// level entries, the optional auxiliary block, and the optional full level list. Start and end
    /// calls must stay paired in this order. Any added branch that opens an element has to close it
    /// inside the same branch, or every later element nests under the wrong parent.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, DeviceSettings device, ProfileOptions options, FieldSchema schema, byte version)
    {
        // The value and step attribute names are looked up once and shared by every level element,
        // so all level elements use the same two attribute names.
        string valueName = ResourceStringLoader.LookupString(-833889736);
        string stepName = ResourceStringLoader.LookupString(-833889781);
        try
        {
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833889288));
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            if (options.IncludesNumber())
            {
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833889329), device.Number().ToString());
            }
            if (schema.MainLevelField().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889321));
                WriteAttribute(writer, valueName, device.MainLevel().Primary().ToString());
                // A secondary (step) value is checked only inside the primary branch. When the
                // primary is excluded, the whole element is skipped, even if the secondary flag is
                // set.
                if (schema.MainLevelField().IncludesSecondary())
                {
                    WriteAttribute(writer, stepName, device.MainLevel().Secondary().ToString());
                }
                writer.WriteEndElement();
            }

            // This container is always written, even when no level field is included, so a reader
            // will find it possibly empty.
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833889765));
            if (schema.LevelField0().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889687));
                // Fixed indexes 0 to 4 require Levels() to hold at least five entries whenever the
                // matching field is included. A shorter list throws here, leaves elements open,
                // and makes the method return false.
                WriteAttribute(writer, valueName, device.Levels()[0].Primary().ToString());
                if (schema.LevelField0().IncludesSecondary())
                {
                    WriteAttribute(writer, stepName, device.Levels()[0].Secondary().ToString());
                }
                writer.WriteEndElement();
            }
            if (schema.LevelField1().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889689));
                WriteAttribute(writer, valueName, device.Levels()[1].Primary().ToString());
                if (schema.LevelField1().IncludesSecondary())
                {
                    WriteAttribute(writer, stepName, device.Levels()[1].Secondary().ToString());
                }
                writer.WriteEndElement();
            }
            if (schema.LevelField2().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889675));
                WriteAttribute(writer, valueName, device.Levels()[2].Primary().ToString());
                if (schema.LevelField2().IncludesSecondary())
                {
                    WriteAttribute(writer, stepName, device.Levels()[2].Secondary().ToString());
                }
                writer.WriteEndElement();
            }
            if (schema.LevelField3().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889725));
                WriteAttribute(writer, valueName, device.Levels()[3].Primary().ToString());
                if (schema.LevelField3().IncludesSecondary())
                {
                    WriteAttribute(writer, stepName, device.Levels()[3].Secondary().ToString());
                }
                writer.WriteEndElement();
            }
            if (schema.LevelField4().IncludesPrimary())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889711));
                WriteAttribute(writer, valueName, device.Levels()[4].Primary().ToString());
                if (schema.LevelField4().IncludesSecondary())
                {
                    WriteAttribute(writer, stepName, device.Levels()[4].Secondary().ToString());
                }
                writer.WriteEndElement();
            }
            // Closes the level container opened before the five indexed entries.
            writer.WriteEndElement();

            // The auxiliary block is written only when the options allow it. Inside it, the main
            // auxiliary level is optional, but its container is always written.
            if (options.HasAuxLevels())
            {
                if (schema.AuxLevelField().IncludesPrimary())
                {
                    writer.WriteStartElement(ResourceStringLoader.LookupString(-833889617));
                    WriteAttribute(writer, valueName, device.AuxLevel().Primary().ToString());
                    if (schema.AuxLevelField().IncludesSecondary())
                    {
                        WriteAttribute(writer, stepName, device.AuxLevel().Secondary().ToString());
                    }
                    writer.WriteEndElement();
                }
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889614));
                if (schema.AuxLevelField0().IncludesPrimary())
                {
                    // The child element names repeat those used under the main level container at
                    // indexes 0 to 2. Only the parent element tells the two sets apart.
                    writer.WriteStartElement(ResourceStringLoader.LookupString(-833889687));
                    // Needs at least three auxiliary entries for the indexes that are included.
                    WriteAttribute(writer, valueName, device.AuxLevels()[0].Primary().ToString());
                    if (schema.AuxLevelField0().IncludesSecondary())
                    {
                        WriteAttribute(writer, stepName, device.AuxLevels()[0].Secondary().ToString());
                    }
                    writer.WriteEndElement();
                }
                if (schema.AuxLevelField1().IncludesPrimary())
                {
                    writer.WriteStartElement(ResourceStringLoader.LookupString(-833889689));
                    WriteAttribute(writer, valueName, device.AuxLevels()[1].Primary().ToString());
                    if (schema.AuxLevelField1().IncludesSecondary())
                    {
                        WriteAttribute(writer, stepName, device.AuxLevels()[1].Secondary().ToString());
                    }
                    writer.WriteEndElement();
                }
                if (schema.AuxLevelField2().IncludesPrimary())
                {
                    writer.WriteStartElement(ResourceStringLoader.LookupString(-833889675));
                    WriteAttribute(writer, valueName, device.AuxLevels()[2].Primary().ToString());
                    if (schema.AuxLevelField2().IncludesSecondary())
                    {
                        WriteAttribute(writer, stepName, device.AuxLevels()[2].Secondary().ToString());
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            // The full list writes every entry of Levels() with no schema checks, unlike the
            // indexed entries above. An empty collection produces an empty list element.
            if (options.IncludesLevelList())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833889662));
                foreach (LevelEntry level in device.Levels())
                {
                    writer.WriteStartElement(ResourceStringLoader.LookupString(-833889567));
                    WriteAttributes(writer, level);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // Closes the device element. Skipping it on the exception path is why failure leaves
            // the writer unusable.
            writer.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Writes one text-message element, holding one child per catalog entry. An empty
    /// catalog still produces the element with only its version attribute.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, TextCatalog catalog, byte version)
    {
        try
        {
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833903298));
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            foreach (ShortMessageEntry entry in catalog.Entries())
            {
                writer.WriteStartElement(ResourceStringLoader.LookupString(-833903331));
                // The attributes of each entry are written by the shared overload, so all entries
                // share one attribute layout.
                WriteAttributes(writer, entry);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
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
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            if (features.HasModeValue())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833903245), settings.GetLimit().ToString());
            if (features.HasModeSwitch())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833903331), settings.GetOption02().ToString());
            // When the group switch is off, the individual flags in the group are never queried.
            if (features.HasGroup1())
            {
                if (features.HasFlag01())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903292), settings.GetOption03().ToString());
                if (features.HasFlag04())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903276), settings.GetOption04().ToString());
                if (features.HasFlag05())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903194), settings.GetOption05().ToString());
                if (features.HasFlag06())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903222), settings.GetOption06().ToString());
                if (features.HasFlag02())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903201), settings.GetOption07().ToString());
                if (features.HasFlag03())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903128), settings.GetOption08().ToString());
                if (features.HasFlag07())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903109), settings.GetOption09().ToString());
            }
            if (features.HasGroup2())
            {
                if (features.HasFlag09())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903153), settings.GetOption10().ToString());
                if (features.HasFlag08())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903140), settings.GetOption11().ToString());
            }
            if (features.HasGroup3())
            {
                if (features.HasFlag11())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903572), settings.GetOption12().ToString());
                if (features.HasFlag10())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903555), settings.GetOption13().ToString());
                if (features.HasFlag12())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903608), settings.GetOption14().ToString());
            }
            if (features.HasGroup4())
            {
                if (features.HasFlag16())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903591), settings.GetOption15().ToString());
                if (features.HasFlag23())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833896044), settings.GetOption16().ToString());
                if (features.HasFlag17())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903511), settings.GetOption17().ToString());
                if (features.HasFlag18())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903493), settings.GetOption18().ToString());
                if (features.HasFlag19())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903542), settings.GetOption19().ToString());
                if (features.HasFlag21())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833890289), settings.GetOption20().ToString());
                if (features.HasFlag15())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903521), settings.GetOption21().ToString());
                if (features.HasFlag24())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833890221), settings.GetOption22().ToString());
                if (features.HasFlag20())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903445), settings.GetOption23().ToString());
                if (features.HasFlag13())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903431), settings.GetOption24().ToString());
                if (features.HasFlag14())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833903480), settings.GetOption25().ToString());
                if (features.HasFlag22())
                    WriteAttribute(writer, ResourceStringLoader.LookupString(-833889523), settings.GetOption26().ToString());
            }
            writer.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// The speed element has no option checks, so all six attributes are always written along with
    /// the version. The levels parameter is not read here.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, SpeedSettings speed, LevelSettings levels, byte version)
    {
        try
        {
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833903461));
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833903379), speed.Level().ToString());
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833903386), speed.Step().ToString());
            // The text value has every occurrence of the looked-up substring stripped before
            // writing, the same way the channel writer treats its text values.
            string text = speed.Text().Replace(ResourceStringLoader.LookupString(-833901453), string.Empty);
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833903369), text);
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833903419), speed.LowLevel().ToString());
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833903402), speed.HighLevel().ToString());
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833902809), speed.DefaultLevel().ToString());
            writer.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// This writer opens no element of its own, so every attribute lands on the element the caller
    /// has already started. The caller must call it after WriteStartElement and before any child
    /// element or text of that element, because XmlWriter rejects attributes once content has
    /// begun. That exception is caught here and turns into false.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, ItemCatalog catalog, BoolOptions options, byte version)
    {
        try
        {
            // The version attribute comes first here too, so the caller's open element carries it
            // even when none of the four option flags apply.
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833888328), version.ToString());
            if (options.IsReadOnly())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833902833), catalog.IsReadOnly().ToString());
            if (options.IsDisposed())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833902818), catalog.IsDisposed().ToString());
            if (options.IsSealed())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833902745), catalog.LockState().ToString());
            if (options.IsTemporary())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833902783), catalog.LockLevel().ToString());
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Writes one catalog item. The ID and Name attributes are unconditional, and the rest follow
    /// the feature flags. This writer takes no version, so the item element carries no version
    /// attribute.
    /// </summary>
    private static bool WriteElement(XmlWriter writer, CatalogItem item, FeatureFlags flags)
    {
        try
        {
            writer.WriteStartElement(ResourceStringLoader.LookupString(-833894361));
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833885957), item.ID.ToString());
            // When Name is null, calling ToString throws. The method then returns false with the
            // item element still open.
            WriteAttribute(writer, ResourceStringLoader.LookupString(-833885970), item.Name.ToString());
            if (flags.HasPriority())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833902671), item.GetPriority().ToString());
            if (flags.HasSlot())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833902719), item.GetSlot().ToString());
            if (flags.HasType())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833902698), item.GetItemType().ToString());
            if (flags.HasColor())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833902595), item.GetColor().ToString());
            if (flags.HasAmount())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833902655), item.GetAmount().ToString());
            if (flags.HasGroup())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833903064), item.GetGroup().ToString());
            if (flags.HasRetries())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833903066), item.GetRetries().ToString());
            if (flags.HasCount())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833903092), item.GetCount().ToString());
            if (flags.HasOffset())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833903379), item.GetOffset().ToString());
            if (flags.HasThreshold())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833903077), item.GetThreshold().ToString());
            if (flags.HasChannel())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833902993), item.GetChannel().ToString());
            if (flags.HasMode())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833902979), item.GetMode().ToString());
            if (flags.HasLevel())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833903027), item.GetLevel().ToString());
            if (flags.HasTimeout())
                WriteAttribute(writer, ResourceStringLoader.LookupString(-833903009), item.GetTimeout().ToString());
            // Closes the item element. A caller writing many items must stop at the first false,
            // because the open element would otherwise swallow the items that follow.
            writer.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
