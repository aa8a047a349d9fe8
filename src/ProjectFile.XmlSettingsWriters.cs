using System;
using System.Xml;

internal sealed partial class ProjectFile
{
    /// <summary>
    /// Writes one channel-settings element for a port. The port attribute is always written, and
    /// each other attribute only when its capability flag is set, so a reader must treat every
    /// attribute except the port as optional. On any exception the element may be left open with
    /// part of its attributes written.
    /// The method then returns false, and the caller has to discard or abandon the writer, because
    /// the XML stream is no longer well formed at that point.
    /// </summary>
    private static bool WriteElement(XmlWriter XmlFileName, ChannelSettingsWriter settings, ChannelCapabilities capabilities, byte port)
    {
        string variable;
        try
        {
            XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889972));
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833888328), port.ToString());
            if (capabilities.ConfigPassSupported)
            {
                variable = ResourceStringLoader.LookupString(-833889966);
                WriteAttribute(XmlFileName, variable, settings.ConfigPassEnable.ToString());
            }
            if (capabilities.InitSignalTypeSupported)
            {
                variable = ResourceStringLoader.LookupString(-833889881);
                WriteAttribute(XmlFileName, variable, settings.InitSignalType.ToString());
            }
            if (capabilities.DhcpSupported)
            {
                variable = ResourceStringLoader.LookupString(-833889912);
                WriteAttribute(XmlFileName, variable, settings.DhcpMode.ToString());
            }
            if (capabilities.DeviceNameSupported)
            {
                variable = ResourceStringLoader.LookupString(-833885970);
                WriteAttribute(XmlFileName, variable, settings.DeviceName.ToString());
            }
            if (capabilities.DnsSupported)
            {
                variable = ResourceStringLoader.LookupString(-833889895);
                WriteAttribute(XmlFileName, variable, settings.DnsEnable.ToString());
            }
            if (capabilities.DnsAddressEnableSupported)
            {
                variable = ResourceStringLoader.LookupString(-833889816);
                WriteAttribute(XmlFileName, variable, settings.DnsAddressEnable.ToString());
            }
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833889793), settings.SyncEnable.ToString());
            if (capabilities.AllEnableSupported)
            {
                variable = ResourceStringLoader.LookupString(-833889856);
                WriteAttribute(XmlFileName, variable, settings.TouchScreenEnable.ToString());
            }
            if (capabilities.LimitFlowSupported)
            {
                variable = ResourceStringLoader.LookupString(-833896044);
                WriteAttribute(XmlFileName, variable, settings.LimitFlowEnable.ToString());
            }
            if (capabilities.LimitFlowCountSupported)
            {
                variable = ResourceStringLoader.LookupString(-833889838);
                WriteAttribute(XmlFileName, variable, settings.LimitFlowCount.ToString());
            }
            if (capabilities.DnsModeSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890246);
                WriteAttribute(XmlFileName, variable, settings.DnsMode.ToString());
            }
            if (capabilities.LimitFlowLoseTimeSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890289);
                WriteAttribute(XmlFileName, variable, settings.LimitFlowLoseTime.ToString());
            }
            if (capabilities.NetTimeoutSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890278);
                WriteAttribute(XmlFileName, variable, settings.NetTimeoutEnable.ToString());
            }
            if (capabilities.ServerPortSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890206);
                WriteAttribute(XmlFileName, variable, settings.ServerPort.ToString());
            }
            if (capabilities.NetWorkTimeOutSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890192);
                WriteAttribute(XmlFileName, variable, settings.NetWorkTimeOut.ToString());
            }
            if (capabilities.ProductPasswordSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890238);
                WriteAttribute(XmlFileName, variable, settings.ProductPassword.ToString());
            }
            if (capabilities.ServerAddressSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890221);
                // Every occurrence of the looked-up substring is removed before writing, so the
                // stored text never contains it. When the substring does not appear, the text is
                // written unchanged.
                string text = settings.ServerAddress.Replace(ResourceStringLoader.LookupString(-833901453), string.Empty);
                WriteAttribute(XmlFileName, variable, text);
            }
            if (capabilities.SendInfoTimeSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890142);
                WriteAttribute(XmlFileName, variable, settings.SendInfoTime.ToString());
            }
            if (capabilities.ServerEnableSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890164);
                WriteAttribute(XmlFileName, variable, settings.ServerEnable.ToString());
            }
            if (capabilities.LimitFlowRunTimeSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890156);
                WriteAttribute(XmlFileName, variable, settings.LimitFlowRunTime.ToString());
            }
            if (capabilities.SyncIntervalSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890073);
                WriteAttribute(XmlFileName, variable, settings.SyncInterval.ToString());
            }
            if (capabilities.DnsAddressSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890101);
                string text = settings.DnsAddress.Replace(ResourceStringLoader.LookupString(-833901453), string.Empty);
                WriteAttribute(XmlFileName, variable, text);
            }
            if (capabilities.ConfigPassLevelSupported)
            {
                variable = ResourceStringLoader.LookupString(-833890094);
                WriteAttribute(XmlFileName, variable, settings.ConfigPassLevel.ToString());
            }
            if (capabilities.AutoAcquireDnsSupported)
            {
                variable = ResourceStringLoader.LookupString(-833889476);
                WriteAttribute(XmlFileName, variable, settings.AutoAcquireDns.ToString());
            }
            if (capabilities.ComTimeOutSupported)
            {
                variable = ResourceStringLoader.LookupString(-833889523);
                WriteAttribute(XmlFileName, variable, settings.ComTimeOut.ToString());
            }
            // Flags 25 to 31 count only when the extended-options switch is on. A set individual
            // flag is ignored while the switch is off.
            if (capabilities.ExtendedSupported)
            {
                if (capabilities.ComTimeoutEnableSupported)
                {
                    variable = ResourceStringLoader.LookupString(-833889512);
                    WriteAttribute(XmlFileName, variable, settings.ComTimeoutEnable.ToString());
                }
                if (capabilities.InitSignalTypeEnableSupported)
                {
                    variable = ResourceStringLoader.LookupString(-833889436);
                    WriteAttribute(XmlFileName, variable, settings.InitSignalTypeEnable.ToString());
                }
                if (capabilities.TouchScreenSupported)
                {
                    variable = ResourceStringLoader.LookupString(-833889462);
                    WriteAttribute(XmlFileName, variable, settings.TouchScreenEnable.ToString());
                }
                if (capabilities.TouchScreenModeSupported)
                {
                    variable = ResourceStringLoader.LookupString(-833889445);
                    WriteAttribute(XmlFileName, variable, settings.TouchScreenMode.ToString());
                }
                if (capabilities.TouchScreenTimeoutSupported)
                {
                    variable = ResourceStringLoader.LookupString(-833889372);
                    WriteAttribute(XmlFileName, variable, settings.TouchScreenTimeout.ToString());
                }
                if (capabilities.AutoAcquireDnsEnableSupported)
                {
                    variable = ResourceStringLoader.LookupString(-833889407);
                    WriteAttribute(XmlFileName, variable, settings.AutoAcquireDnsEnable.ToString());
                }
                if (capabilities.SendDataTimeSupported)
                {
                    variable = ResourceStringLoader.LookupString(-833889385);
                    WriteAttribute(XmlFileName, variable, settings.SendDataTime.ToString());
                }
            }
            // Closes the element opened at the top. It is reached only when no attribute write
            // threw, which is the one path that returns true.
            XmlFileName.WriteEndElement();
            return true;
        }
        catch (Exception exc)
        {
            // This is the only writer here that logs the exception before reporting failure. The
            // other writers return false silently.
            string error = exc.ToString();
            ConsoleLog.bfl(error, ConsoleColor.White);
            return false;
        }
    }

    /// <summary>
    /// Writes one device element: the optional number attribute, the main level, a container of
    /// level entries, the optional auxiliary block, and the optional full level list. Start and end
    /// calls must stay paired in this order. Any added branch that opens an element has to close it
    /// inside the same branch, or every later element nests under the wrong parent.
    /// </summary>
    private static bool WriteElement(XmlWriter XmlFileName, DeviceSettings device, ProfileOptions options, FieldSchema schema, byte port)
    {
        // The value and step attribute names are looked up once and shared by every level element,
        // so all level elements use the same two attribute names.
        string valueName = ResourceStringLoader.LookupString(-833889736);
        string stepName = ResourceStringLoader.LookupString(-833889781);
        try
        {
            XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889288));
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833888328), port.ToString());
            if (options.IncludesNumber())
            {
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833889329), device.Number().ToString());
            }
            if (schema.MainLevelField().IncludesPrimary())
            {
                XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889321));
                WriteAttribute(XmlFileName, valueName, device.MainLevel().Primary().ToString());
                // A secondary (step) value is checked only inside the primary branch. When the
                // primary is excluded, the whole element is skipped, even if the secondary flag is
                // set.
                if (schema.MainLevelField().IncludesSecondary())
                {
                    WriteAttribute(XmlFileName, stepName, device.MainLevel().Secondary().ToString());
                }
                XmlFileName.WriteEndElement();
            }

            // This container is always written, even when no level field is included, so a reader
            // will find it possibly empty.
            XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889765));
            if (schema.LevelField0().IncludesPrimary())
            {
                XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889687));
                // Fixed indexes 0 to 4 require Levels() to hold at least five entries whenever the
                // matching field is included. A shorter list throws here, leaves elements open,
                // and makes the method return false.
                WriteAttribute(XmlFileName, valueName, device.Levels()[0].Primary().ToString());
                if (schema.LevelField0().IncludesSecondary())
                {
                    WriteAttribute(XmlFileName, stepName, device.Levels()[0].Secondary().ToString());
                }
                XmlFileName.WriteEndElement();
            }
            if (schema.LevelField1().IncludesPrimary())
            {
                XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889689));
                WriteAttribute(XmlFileName, valueName, device.Levels()[1].Primary().ToString());
                if (schema.LevelField1().IncludesSecondary())
                {
                    WriteAttribute(XmlFileName, stepName, device.Levels()[1].Secondary().ToString());
                }
                XmlFileName.WriteEndElement();
            }
            if (schema.LevelField2().IncludesPrimary())
            {
                XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889675));
                WriteAttribute(XmlFileName, valueName, device.Levels()[2].Primary().ToString());
                if (schema.LevelField2().IncludesSecondary())
                {
                    WriteAttribute(XmlFileName, stepName, device.Levels()[2].Secondary().ToString());
                }
                XmlFileName.WriteEndElement();
            }
            if (schema.LevelField3().IncludesPrimary())
            {
                XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889725));
                WriteAttribute(XmlFileName, valueName, device.Levels()[3].Primary().ToString());
                if (schema.LevelField3().IncludesSecondary())
                {
                    WriteAttribute(XmlFileName, stepName, device.Levels()[3].Secondary().ToString());
                }
                XmlFileName.WriteEndElement();
            }
            if (schema.LevelField4().IncludesPrimary())
            {
                XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889711));
                WriteAttribute(XmlFileName, valueName, device.Levels()[4].Primary().ToString());
                if (schema.LevelField4().IncludesSecondary())
                {
                    WriteAttribute(XmlFileName, stepName, device.Levels()[4].Secondary().ToString());
                }
                XmlFileName.WriteEndElement();
            }
            // Closes the level container opened before the five indexed entries.
            XmlFileName.WriteEndElement();

            // The auxiliary block is written only when the options allow it. Inside it, the main
            // auxiliary level is optional, but its container is always written.
            if (options.HasAuxLevels())
            {
                if (schema.AuxLevelField().IncludesPrimary())
                {
                    XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889617));
                    WriteAttribute(XmlFileName, valueName, device.AuxLevel().Primary().ToString());
                    if (schema.AuxLevelField().IncludesSecondary())
                    {
                        WriteAttribute(XmlFileName, stepName, device.AuxLevel().Secondary().ToString());
                    }
                    XmlFileName.WriteEndElement();
                }
                XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889614));
                if (schema.AuxLevelField0().IncludesPrimary())
                {
                    // The child element names repeat those used under the main level container at
                    // indexes 0 to 2. Only the parent element tells the two sets apart.
                    XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889687));
                    // Needs at least three auxiliary entries for the indexes that are included.
                    WriteAttribute(XmlFileName, valueName, device.AuxLevels()[0].Primary().ToString());
                    if (schema.AuxLevelField0().IncludesSecondary())
                    {
                        WriteAttribute(XmlFileName, stepName, device.AuxLevels()[0].Secondary().ToString());
                    }
                    XmlFileName.WriteEndElement();
                }
                if (schema.AuxLevelField1().IncludesPrimary())
                {
                    XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889689));
                    WriteAttribute(XmlFileName, valueName, device.AuxLevels()[1].Primary().ToString());
                    if (schema.AuxLevelField1().IncludesSecondary())
                    {
                        WriteAttribute(XmlFileName, stepName, device.AuxLevels()[1].Secondary().ToString());
                    }
                    XmlFileName.WriteEndElement();
                }
                if (schema.AuxLevelField2().IncludesPrimary())
                {
                    XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889675));
                    WriteAttribute(XmlFileName, valueName, device.AuxLevels()[2].Primary().ToString());
                    if (schema.AuxLevelField2().IncludesSecondary())
                    {
                        WriteAttribute(XmlFileName, stepName, device.AuxLevels()[2].Secondary().ToString());
                    }
                    XmlFileName.WriteEndElement();
                }
                XmlFileName.WriteEndElement();
            }

            // The full list writes every entry of Levels() with no schema checks, unlike the
            // indexed entries above. An empty collection produces an empty list element.
            if (options.IncludesLevelList())
            {
                XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889662));
                foreach (LevelEntry level in device.Levels())
                {
                    XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833889567));
                    WriteAttributes(XmlFileName, level);
                    XmlFileName.WriteEndElement();
                }
                XmlFileName.WriteEndElement();
            }
            // Closes the device element. Skipping it on the exception path is why failure leaves
            // the writer unusable.
            XmlFileName.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Writes one text-message element for a port, holding one child per catalog entry. An empty
    /// catalog still produces the element with only its port attribute.
    /// </summary>
    private static bool WriteElement(XmlWriter XmlFileName, TextCatalog catalog, byte port)
    {
        try
        {
            XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833903298));
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833888328), port.ToString());
            foreach (ShortMessageEntry entry in catalog.des())
            {
                XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833903331));
                // The attributes of each entry are written by the shared overload, so all entries
                // share one attribute layout.
                WriteAttributes(XmlFileName, entry);
                XmlFileName.WriteEndElement();
            }
            XmlFileName.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Writes the toggle options for a port. Toggles 3 to 26 sit in four groups, and a toggle is
    /// written only when both its group switch and its own flag are set. Toggles 1 and 2 have no
    /// group switch.
    /// </summary>
    private static bool WriteElement(XmlWriter XmlFileName, ToggleSettings settings, ToggleFeatures features, byte port)
    {
        try
        {
            XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833903250));
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833888328), port.ToString());
            if (features.HasModeValue())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903245), settings.GetLimit().ToString());
            if (features.HasModeSwitch())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903331), settings.GetOption02().ToString());
            // When the group switch is off, the individual flags in the group are never queried.
            if (features.HasGroup1())
            {
                if (features.HasFlag01())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903292), settings.GetOption03().ToString());
                if (features.HasFlag04())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903276), settings.GetOption04().ToString());
                if (features.HasFlag05())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903194), settings.GetOption05().ToString());
                if (features.HasFlag06())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903222), settings.GetOption06().ToString());
                if (features.HasFlag02())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903201), settings.GetOption07().ToString());
                if (features.HasFlag03())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903128), settings.GetOption08().ToString());
                if (features.HasFlag07())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903109), settings.GetOption09().ToString());
            }
            if (features.HasGroup2())
            {
                if (features.HasFlag09())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903153), settings.GetOption10().ToString());
                if (features.HasFlag08())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903140), settings.GetOption11().ToString());
            }
            if (features.HasGroup3())
            {
                if (features.HasFlag11())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903572), settings.GetOption12().ToString());
                if (features.HasFlag10())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903555), settings.GetOption13().ToString());
                if (features.HasFlag12())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903608), settings.GetOption14().ToString());
            }
            if (features.HasGroup4())
            {
                if (features.HasFlag16())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903591), settings.GetOption15().ToString());
                if (features.HasFlag23())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833896044), settings.GetOption16().ToString());
                if (features.HasFlag17())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903511), settings.GetOption17().ToString());
                if (features.HasFlag18())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903493), settings.GetOption18().ToString());
                if (features.HasFlag19())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903542), settings.GetOption19().ToString());
                if (features.HasFlag21())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833890289), settings.GetOption20().ToString());
                if (features.HasFlag15())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903521), settings.GetOption21().ToString());
                if (features.HasFlag24())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833890221), settings.GetOption22().ToString());
                if (features.HasFlag20())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903445), settings.GetOption23().ToString());
                if (features.HasFlag13())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903431), settings.GetOption24().ToString());
                if (features.HasFlag14())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903480), settings.GetOption25().ToString());
                if (features.HasFlag22())
                    WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833889523), settings.GetOption26().ToString());
            }
            XmlFileName.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// The speed element has no option checks, so all six attributes are always written along with
    /// the port. The levels parameter is not read here.
    /// </summary>
    private static bool WriteElement(XmlWriter XmlFileName, SpeedSettings speed, LevelSettings levels, byte port)
    {
        try
        {
            XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833903461));
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833888328), port.ToString());
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903379), speed.Value1().ToString());
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903386), speed.Value2().ToString());
            // The text value has every occurrence of the looked-up substring stripped before
            // writing, the same way the channel writer treats its text values.
            string text = speed.Text().Replace(ResourceStringLoader.LookupString(-833901453), string.Empty);
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903369), text);
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903419), speed.Value3().ToString());
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903402), speed.Value4().ToString());
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902809), speed.Value5().ToString());
            XmlFileName.WriteEndElement();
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
    private static bool WriteElement(XmlWriter XmlFileName, ItemCatalog catalog, BoolOptions options, byte port)
    {
        try
        {
            // The port attribute comes first here too, so the caller's open element carries it
            // even when none of the four option flags apply.
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833888328), port.ToString());
            if (options.IsReadOnly())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902833), catalog.Flag1().ToString());
            if (options.IsDisposed())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902818), catalog.Flag2().ToString());
            if (options.IsSealed())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902745), catalog.Flag3().ToString());
            if (options.IsTemporary())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902783), catalog.LockLevel().ToString());
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Writes one catalog item. The ID and Name attributes are unconditional, and the rest follow
    /// the feature flags. This writer takes no port, so the item element carries no port attribute.
    /// </summary>
    private static bool WriteElement(XmlWriter XmlFileName, CatalogItem item, FeatureFlags flags)
    {
        try
        {
            XmlFileName.WriteStartElement(ResourceStringLoader.LookupString(-833894361));
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833885957), item.ID.ToString());
            // When Name is null, calling ToString throws. The method then returns false with the
            // item element still open.
            WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833885970), item.Name.ToString());
            if (flags.IsFeature13())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902671), item.Feature13().ToString());
            if (flags.IsFeature11())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902719), item.FeatureExtra1().ToString());
            if (flags.IsFeature10())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902698), item.Feature10().ToString());
            if (flags.IsFeature09())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902595), item.Feature09().ToString());
            if (flags.IsFeature12())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902655), item.Feature12().ToString());
            if (flags.IsFeature16())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903064), item.FeatureExtra2().ToString());
            if (flags.IsFeature07())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903066), item.FeatureExtra3().ToString());
            if (flags.IsFeature04())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903092), item.Feature04().ToString());
            if (flags.IsFeature14())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903379), item.Feature14().ToString());
            if (flags.IsFeature17())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903077), item.Feature17().ToString());
            if (flags.IsFeature08())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902993), item.Feature08().ToString());
            if (flags.IsFeature05())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833902979), item.Feature05().ToString());
            if (flags.IsFeature06())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903027), item.Feature06().ToString());
            if (flags.IsFeature15())
                WriteAttribute(XmlFileName, ResourceStringLoader.LookupString(-833903009), item.Feature15().ToString());
            // Closes the item element. A caller writing many items must stop at the first false,
            // because the open element would otherwise swallow the items that follow.
            XmlFileName.WriteEndElement();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
