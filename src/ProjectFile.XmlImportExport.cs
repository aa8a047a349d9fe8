/*
 * Imports and exports device projects as encrypted XML files. Import opens a file chosen by the
 * user, strips and checks the 16-byte header, and decrypts the payload through a password loop. It
 * parses the XML, lets the user confirm the model the file names, then fills a fresh
 * ConfigDocument section by section in a fixed order, stopping at the first failure. Export walks
 * the same sections in the layout the readers expect, encrypts the XML with the project's password
 * and puts Header in front. Both directions set the shared CodeplugProtocol key immediately before
 * encrypting or decrypting.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

internal sealed partial class ProjectFile
{
	/// <summary>
	/// Returns true only after a new project window has been opened. Every other outcome returns
	/// false: a missing or non-MDI window, a cancelled dialog, failed decryption, a section reader
	/// that fails, a version mismatch, a failed TryApply, or any exception thrown after the file
	/// dialog, which the catch below turns into false.
	/// </summary>
	public static bool ImportProjectFile(Form activeWindow, out string message)
	{
		// message carries text for the caller: message 5680 by default, or 5681 when a section's
		// version does not match the chosen model.
		message = DeviceFinder.GetText(5680);
		// Without an MDI container there is no place to open the imported project, so no dialog is
		// shown and the default message is left in place.
		if (activeWindow != null && activeWindow.IsMdiContainer)
		{
			// ValidateNames, CheckFileExists and CheckPathExists make the dialog accept only an
			// existing file, so fileName names a readable path once OK is returned.
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.InitialDirectory = FileDialogSettings.GetInitialDirectory();
			dlg.Filter = FileDialogSettings.GetXmlFilter();
			dlg.ValidateNames = true;
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				string fileName = dlg.FileName;
				// Starts empty. If the active child window already shows this exact path (plain
				// string equality), that project's stored password is tried first, so importing an
				// open file needs no prompt.
				string password = string.Empty;
				if (activeWindow.ActiveMdiChild != null)
				{
					if (activeWindow.ActiveMdiChild is ChildDocument)
					{
						ChildDocument unit = activeWindow.ActiveMdiChild as ChildDocument;
						if (unit.GetFileName() == fileName)
						{
							password = unit.GetDocument().Project().GeneralSettings().ProductPassword;
						}
					}
				}
				byte[] binData = null;
				// password is passed by ref: after this call it holds the password that decrypted
				// the file. That value is written into ProductPassword further down.
				if (!DecryptProjectFile(activeWindow, ref password, fileName, ref binData))
				{
					return false;
				}
				// Holds the plaintext XML that DecryptProjectFile produced; it is disposed as soon
				// as the document has been parsed.
				MemoryStream stream = new MemoryStream(binData);
				XmlDocument doc = new XmlDocument();
				// Both stay null until ReadProjectInfo fills them. If that read fails, no model
				// dialog is shown and the method falls through to return false.
				ModelDescriptor model = null;
				Dimensions dimensions = null;
				try
				{
					doc.Load(stream);
					stream.Dispose();
					ConsoleLog.Write(ResourceStringLoader.LookupString(-833889087), ConsoleColor.White);
					// Model code and dimensions come from the file, but they only preselect the
					// dialog. The project is built from what the user confirms there, and each
					// section below is read only if that model's features enable it.
					if (ReadProjectInfo(ref doc, ref model, ref dimensions))
					{
						ModelSelectionForm modelSelection = new ModelSelectionForm(model, dimensions);
						if (modelSelection.ShowDialog(activeWindow) == DialogResult.OK)
						{
							// The new document starts from the model and range the user confirmed.
							// The readers below overwrite its defaults only where the file has
							// data.
							ConfigDocument newUnit = ConfigDocument.Create(modelSelection.GetModel(), modelSelection.GetRange(), true);
							// The decrypting password is stored first. ReadChannelSettings can
							// then replace it with the password stored in the file when its own
							// capabilities report support for it.
							if (new ChannelCapabilities().ProductPasswordSupported)
							{
								newUnit.Project().GeneralSettings().ProductPassword = password;
								if (!ReadChannelSettings(ref doc, newUnit.Project().GeneralSettings(), new ChannelCapabilities(), newUnit.Project().GeneralSettingsAddress()))
								{
									ConsoleLog.Write(ResourceStringLoader.LookupString(-833889068));
									return false;
								}
							}
							// From here on, each section reader either succeeds or logs its own
							// message and abandons the import. The partly filled newUnit is then
							// dropped and never shown.
							if (!LoadDeviceSettings(ref doc, newUnit.Project().ButtonSettings(), new ProfileOptions(), new FieldSchema(), newUnit.Project().ButtonSettingsAddress()))
							{
								ConsoleLog.Write(ResourceStringLoader.LookupString(-833888449));
								return false;
							}
							// Because of the short-circuit, a model without GPS never reads that
							// section, even if the file contains it.
							if (newUnit.Project().Features().GpsEnabled() && !LoadLevelValues(ref doc, newUnit.Project().GpsSettings(), new LevelSettings(), newUnit.Project().GpsSettingsAddress()))
							{
								ConsoleLog.Write(ResourceStringLoader.LookupString(-833888505));
								return false;
							}
							if (!ReadItems(ref doc, newUnit.Project().ScanSettings(), new ItemSet(), newUnit.Project().ScanSettingsAddress()))
							{
								ConsoleLog.Write(ResourceStringLoader.LookupString(-833888404));
								return false;
							}
							if (!ApplyNodeTexts(ref doc, newUnit.Project().ShortMessages(), new TextSchema(), newUnit.Project().ShortMessageAddress()))
							{
								ConsoleLog.Write(ResourceStringLoader.LookupString(-833888398));
								return false;
							}
							{
								// A missing communication section is not an error; the new project
								// keeps its defaults for it. Once the section exists, its version
								// child must be present.
								XmlNode parent = doc.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
								XmlNode signalingNode = parent.SelectSingleNode(ResourceStringLoader.LookupString(-833888430));
								if (signalingNode != null)
								{
									// The version is compared as text against the decimal form of
									// the project's address value. For example, an address of 3
									// requires the file to contain "3"; a file holding "03" is
									// rejected with message 5681.
									XmlElement verElement = signalingNode[ResourceStringLoader.LookupString(-833888328)];
									string verValue = verElement.InnerText;
									if (newUnit.Project().SignalingSystemAddress().ToString() != verValue)
									{
										message = DeviceFinder.GetText(5681);
										return false;
									}
									// The bool options are read without a result check. The
									// red-alert and MDC lists are then read from inside this same
									// node, and only when the model enables them.
									LoadBoolOptions(signalingNode, newUnit.Project().SignalingSystem(), new BoolOptions());
									if (newUnit.Project().Features().DigitalRedAlertEnabled() && !LoadItemEntries(signalingNode, newUnit.Project().SignalingSystem(), new EntryReader(), newUnit.Project().DigitalRedAlertAddress()))
									{
										ConsoleLog.Write(ResourceStringLoader.LookupString(-833888334));
										return false;
									}
									if (newUnit.Project().Features().MdcEnabled() && !LoadItemCatalog(signalingNode, newUnit.Project().SignalingSystem(), new FeatureFlags(), newUnit.Project().MdcAddress()))
									{
										ConsoleLog.Write(ResourceStringLoader.LookupString(-833888380));
										return false;
									}
								}
							}
							{
								XmlNode signalRoot = doc.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
								// The analog and digital address lists sit under their own
								// children of this node. The final ReadSignals argument is false
								// for the analog list and true for the digital one.
								XmlNode signalNode = signalRoot.SelectSingleNode(ResourceStringLoader.LookupString(-833888274));
								if (signalNode != null)
								{
									if (newUnit.Project().Features().AnalogAddressEnabled())
									{
										XmlNode analogNode = signalNode.SelectSingleNode(ResourceStringLoader.LookupString(-833888266));
										if (!ReadSignals(analogNode, newUnit.Project().Signals(), new CallTypeRules(), newUnit.Project().AnalogAddressAddress(), false))
										{
											ConsoleLog.Write(ResourceStringLoader.LookupString(-833888294));
											return false;
										}
									}
									if (newUnit.Project().Features().DigitalAddressEnabled())
									{
										XmlNode digitalNode = signalNode.SelectSingleNode(ResourceStringLoader.LookupString(-833888730));
										if (!ReadSignals(digitalNode, newUnit.Project().Signals(), new CallTypeRules(), newUnit.Project().DigitalAddressAddress(), true))
										{
											ConsoleLog.Write(ResourceStringLoader.LookupString(-833888755));
											return false;
										}
									}
								}
							}
							// Receive groups are read for every model, with no feature check.
							if (!ReadModules(ref doc, newUnit.Project().RxGroups(), newUnit.Project().RxGroupAddress()))
							{
								ConsoleLog.Write(ResourceStringLoader.LookupString(-833888664));
								return false;
							}
							{
								// The channel count of the model the user confirmed is handed to
								// ReadChannels together with the zones it fills.
								int channelCount = newUnit.Project().ChannelCount();
								XmlNode channelRoot = doc.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
								XmlNode channelsNode = channelRoot.SelectSingleNode(ResourceStringLoader.LookupString(-833888646));
								// A file without a channels node skips channel import without
								// failing.
								if (channelsNode != null && !ReadChannels(channelsNode, channelCount, newUnit.Project().Zones(), new ChannelContext()))
								{
									ConsoleLog.Write(ResourceStringLoader.LookupString(-833888703));
									return false;
								}
							}
							{
								XmlNode flowRoot = doc.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
								XmlNode flowNode = flowRoot.SelectSingleNode(ResourceStringLoader.LookupString(-833888600));
								if (flowNode != null)
								{
									// Each flow element carries a channel number, a tag and a
									// signal type. Elements whose number matches no ChannelEntry
									// in the zones are skipped silently.
									XmlNodeList nlChannels = flowNode.SelectNodes(ResourceStringLoader.LookupString(-833888592));
									foreach (XmlNode chNode in nlChannels)
									{
										// Convert.ToInt32 turns a null string into 0, so an
										// element with no number child looks up channel 0.
										int channelNumber = Convert.ToInt32(GetChildText(chNode, ResourceStringLoader.LookupString(-833885957)));
										ChannelEntry signalConfig = newUnit.Project().Zones().FindEntry(channelNumber);
										if (signalConfig != null)
										{
											signalConfig.Tag = GetChildText(chNode, ResourceStringLoader.LookupString(-833885970));
											// Enum.Parse accepts either a member name or a numeric
											// string. An unknown value throws, and the outer catch
											// turns that into a failed import.
											signalConfig.Type = (SignalTypes)Enum.Parse(typeof(SignalTypes), GetChildText(chNode, ResourceStringLoader.LookupString(-833888626)));
											// The zero value of SignalTypes is read by the compact
											// reader, Analog by the extended reader, and any other
											// value by the variant reader. Each reader gets the
											// matching rule set from the project.
											if (signalConfig.Type == default(SignalTypes))
											{
												ReadCompactSettings(chNode, signalConfig, newUnit.Project().GetDigitalRules());
											}
											else if (signalConfig.Type == SignalTypes.Analog)
											{
												ReadExtendedSettings(chNode, signalConfig, newUnit.Project().GetAnalogRules());
											}
											else
											{
												ReadSettingsVariant(chNode, signalConfig, newUnit.Project().GetMixedRules());
											}
										}
									}
								}
							}
							// Menu settings are read only after the channels and flow entries, and
							// only for models that enable the menu.
							if (newUnit.Project().Features().MenuEnabled() && !LoadToggleFlags(ref doc, newUnit.Project().MenuSettings(), new ToggleFeatures(), newUnit.Project().MenuSettingsAddress()))
							{
								ConsoleLog.Write(ResourceStringLoader.LookupString(-833888623));
								return false;
							}
							{
								XmlNode rootDeviceNode = doc.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
								XmlNode scanListsNode = rootDeviceNode.SelectSingleNode(ResourceStringLoader.LookupString(-833888537));
								if (scanListsNode != null)
								{
									XmlElement verElement = scanListsNode[ResourceStringLoader.LookupString(-833888328)];
									string verValue = verElement.InnerText;
									// Same all-or-nothing version rule as for the communication
									// section, here checked against ScanAddress().
									if (newUnit.Project().ScanAddress().ToString() != verValue)
									{
										message = DeviceFinder.GetText(5681);
										return false;
									}
									string inner = null;
									// Each scan list element is matched to an existing list by the
									// ID held in its number child.
									XmlNodeList scanListNodes = scanListsNode.SelectNodes(ResourceStringLoader.LookupString(-833888566));
									foreach (XmlNode childNode in scanListNodes)
									{
										// inner is captured by the lambda below and is reassigned
										// before each Find, so the predicate always sees the
										// current element's ID.
										inner = GetChildText(childNode, ResourceStringLoader.LookupString(-833885957));
										// Scan lists not already in the configuration are
										// created and added, so the file can extend the list
										// rather than only update it.
										DeviceProfile scanList = newUnit.Project().ScanLists().Lists().Find(e => e.ID == Convert.ToInt32(inner));
										if (scanList == null)
										{
											// The new list is added before ReadDevice runs. If the
											// read fails the import aborts anyway, so the
											// half-read list is never used.
											scanList = new DeviceProfile();
											newUnit.Project().ScanLists().Lists().Add(scanList);
										}
										if (!ReadDevice(childNode, scanList, new BaseCapabilities()))
										{
											ConsoleLog.Write(ResourceStringLoader.LookupString(-833888569));
											return false;
										}
									}
								}
							}
							// The window name is built from the chosen model's product name. The
							// window opens only if TryApply(null) accepts the filled project.
							string newFileName = GenerateUniqueFileName(activeWindow, modelSelection.GetModel().ProductName);
							if (newUnit.Project().TryApply(null))
							{
								OpenProjectWindow(activeWindow, newUnit, newFileName);
								return true;
							}
							return false;
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}
		// Reached when the window guard fails, a dialog is cancelled, ReadProjectInfo fails, or an
		// exception was caught.
		return false;
	}
	/// <summary>
	/// Reads the whole file, checks the fixed 16-byte header and hands the rest to CodeplugProtocol
	/// to decrypt. Returns true only with binData set to the decrypted bytes. On success, password
	/// holds the password that worked, so the caller can store it in the new project. Any I/O or
	/// decryption exception is reported as false.
	/// </summary>
	private static bool DecryptProjectFile(Form activeWindow, ref string password, string fileName, ref byte[] binData)
	{
		try
		{
			// The whole file is read in one Read call into a buffer sized from its length, and the
			// stream is closed before any decryption starts.
			FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			byte[] bytes = new byte[stream.Length];
			byte[] encryptedXml = null;
			stream.Read(bytes, 0, (int)stream.Length);
			stream.Close();
			// Only a file longer than 48 bytes has its header checked and its payload split off.
			// For a shorter file, encryptedXml stays null when it reaches DecryptPayload.
			if (bytes != null && bytes.Length > 48)
			{
				byte[] signature = new byte[16];
				// A header mismatch returns false at once, with no password prompt. For example, a
				// 100-byte file with a matching header yields an 84-byte payload starting at
				// offset 16.
				Array.Copy(bytes, signature, 16);
				if (!ArraysEqual(signature, Header))
				{
					return false;
				}
				encryptedXml = new byte[bytes.Length - 16];
				Buffer.BlockCopy(bytes, 16, encryptedXml, 0, bytes.Length - 16);
			}
			using PasswordDialog passwordDialog = new PasswordDialog();
			bool triedEmptyPassword = false;
			// Password order: first the caller's password, then the empty password, then whatever
			// the user types. Once the empty password has been tried, triedEmptyPassword stays
			// true, so every later failure shows the dialog again. Only Cancel on that dialog ends
			// the loop.
			while (true)
			{
				// The key lives in CodeplugProtocol, so it must be set again before every attempt.
				// A null result from DecryptPayload counts as a wrong password. For example, a
				// caller password "abc" that fails leads to an empty-password attempt; if that
				// also fails, the dialog appears.
				CodeplugProtocol.SetEncryptionKey(password);
				binData = CodeplugProtocol.DecryptPayload(encryptedXml);
				if (string.IsNullOrEmpty(password))
				{
					triedEmptyPassword = true;
				}
				if (binData != null)
				{
					return true;
				}
				if (!triedEmptyPassword)
				{
					password = string.Empty;
				}
				else
				{
					System.Console.Beep();
					// Cancel on the password dialog leaves the loop, and the method returns false.
					// The using declaration disposes the dialog on every exit.
					if (passwordDialog.ShowDialog(activeWindow) != DialogResult.OK)
					{
						break;
					}
					// The typed password may itself be empty; it is simply tried on the next pass.
					password = passwordDialog.GetPassword();
				}
			}
			return false;
		}
		catch
		{
			return false;
		}
	}
	/// <summary>
	/// Returns null instead of throwing when element is null, since reading InnerText on null
	/// throws and the catch handles it.
	/// </summary>
	private static string GetElementText(XmlElement element)
	{
		try
		{
			return element.InnerText;
		}
		catch
		{
		}
		return null;
	}
	/// <summary>
	/// Same null-safe rule as GetElementText, for any node.
	/// </summary>
	private static string GetNodeText(XmlNode node)
	{
		try
		{
			return node.InnerText;
		}
		catch
		{
		}
		return null;
	}
	/// <summary>
	/// node[name] yields the first child element with that name, or null, so a missing child gives
	/// null. The callers then convert that null with Convert, which gives 0 for ToInt32 and false
	/// for ToBoolean.
	/// </summary>
	private static string GetChildText(XmlNode node, string name)
	{
		try
		{
			XmlElement child = node[name];
			return GetElementText(child);
		}
		catch
		{
		}
		return null;
	}
	/// <summary>
	/// Reads the product node: a version child, a model code looked up in ModelCatalog, and a range
	/// whose lower and upper children are parsed with int.Parse. For example, "1" and "16" become
	/// Dimensions(1, 16). A missing node or non-numeric text throws, and the method returns false.
	/// </summary>
	private static bool ReadProjectInfo(ref XmlDocument doc, ref ModelDescriptor model, ref Dimensions dimensions)
	{
		try
		{
			XmlNode root = doc.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
			XmlNode productNode = root.SelectSingleNode(ResourceStringLoader.LookupString(-833890002));
			XmlElement versionElement = productNode[ResourceStringLoader.LookupString(-833888328)];
			string verValue = versionElement.InnerText;
			XmlNode infoNode = productNode.SelectSingleNode(ResourceStringLoader.LookupString(-833889999));
			versionElement = infoNode[ResourceStringLoader.LookupString(-833890035)];
			string modelCode = versionElement.InnerText;
			model = ModelCatalog.FindByCode(modelCode);
			infoNode = productNode.SelectSingleNode(ResourceStringLoader.LookupString(-833890019));
			versionElement = infoNode[ResourceStringLoader.LookupString(-833889952)];
			int lower = int.Parse(versionElement.InnerText);
			versionElement = infoNode[ResourceStringLoader.LookupString(-833889922)];
			int upper = int.Parse(versionElement.InnerText);
			dimensions = new Dimensions(lower, upper);
			return true;
		}
		catch (Exception)
		{
		}
		return false;
	}
	/// <summary>
	/// A file without this section returns true and leaves every setting at its current value. Each
	/// field is read only when its capability flag is set. Missing children become false or 0
	/// through Convert, and non-numeric or non-boolean text throws, which makes the method return
	/// false.
	/// </summary>
	private static bool ReadChannelSettings(ref XmlDocument doc, ChannelSettingsWriter settings, ChannelCapabilities capabilities, byte version)
	{
		try
		{
			XmlNode root = doc.SelectSingleNode(ResourceStringLoader.LookupString(-833888423));
			XmlNode node = root.SelectSingleNode(ResourceStringLoader.LookupString(-833889972));
			if (node == null)
			{
				return true;
			}
			XmlElement versionElement = node[ResourceStringLoader.LookupString(-833888328)];
			string verValue = versionElement.InnerText;
			string value = null;
			if (capabilities.ConfigPassSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833889966));
				settings.ConfigPassEnable = Convert.ToBoolean(value);
			}
			if (capabilities.InitSignalTypeSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833889881));
				settings.InitSignalType = Convert.ToInt32(value);
			}
			if (capabilities.DhcpSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833889912));
				settings.DhcpMode = Convert.ToInt32(value);
			}
			if (capabilities.DeviceNameSupported)
			{
				settings.DeviceName = GetChildText(node, ResourceStringLoader.LookupString(-833885970));
			}
			if (capabilities.DnsSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833889895));
				settings.DnsEnable = Convert.ToBoolean(value);
			}
			if (capabilities.DnsAddressEnableSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833889816));
				settings.DnsAddressEnable = Convert.ToBoolean(value);
			}
			// SyncEnable is the only field here that is read without a capability check.
			value = GetChildText(node, ResourceStringLoader.LookupString(-833889793));
			settings.SyncEnable = Convert.ToBoolean(value);
			// This writes TouchScreenEnable. The extended block further down can write it again,
			// so when both flags are set, the later value wins.
			if (capabilities.AllEnableSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833889856));
				settings.TouchScreenEnable = Convert.ToBoolean(value);
			}
			if (capabilities.LimitFlowSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833896044));
				settings.LimitFlowEnable = Convert.ToBoolean(value);
			}
			if (capabilities.LimitFlowCountSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833889838));
				settings.LimitFlowCount = Convert.ToInt32(value);
			}
			if (capabilities.DnsModeSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833890246));
				settings.DnsMode = Convert.ToInt32(value);
			}
			if (capabilities.LimitFlowLoseTimeSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833890289));
				settings.LimitFlowLoseTime = Convert.ToInt32(value);
			}
			if (capabilities.NetTimeoutSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833890278));
				settings.NetTimeoutEnable = Convert.ToBoolean(value);
			}
			if (capabilities.ServerPortSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833890206));
				settings.ServerPort = Convert.ToInt32(value);
			}
			if (capabilities.NetWorkTimeOutSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833890192));
				settings.NetWorkTimeOut = Convert.ToInt32(value);
			}
			if (capabilities.ProductPasswordSupported)
			{
				// This replaces the password ImportProjectFile stored just before calling here.
				settings.ProductPassword = GetChildText(node, ResourceStringLoader.LookupString(-833890238));
			}
			if (capabilities.ServerAddressSupported)
			{
				settings.ServerAddress = GetChildText(node, ResourceStringLoader.LookupString(-833890221));
			}
			if (capabilities.SendInfoTimeSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833890142));
				settings.SendInfoTime = Convert.ToInt32(value);
			}
			if (capabilities.ServerEnableSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833890164));
				settings.ServerEnable = Convert.ToBoolean(value);
			}
			if (capabilities.LimitFlowRunTimeSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833890156));
				settings.LimitFlowRunTime = Convert.ToInt32(value);
			}
			if (capabilities.SyncIntervalSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833890073));
				settings.SyncInterval = Convert.ToInt32(value);
			}
			if (capabilities.DnsAddressSupported)
			{
				settings.DnsAddress = GetChildText(node, ResourceStringLoader.LookupString(-833890101));
			}
			if (capabilities.ConfigPassLevelSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833890094));
				settings.ConfigPassLevel = Convert.ToInt32(value);
			}
			if (capabilities.AutoAcquireDnsSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833889476));
				settings.AutoAcquireDns = Convert.ToInt32(value);
			}
			if (capabilities.ComTimeOutSupported)
			{
				value = GetChildText(node, ResourceStringLoader.LookupString(-833889523));
				settings.ComTimeOut = Convert.ToInt32(value);
			}
			// The settings in this block need both ExtendedSupported and their own flag.
			if (capabilities.ExtendedSupported)
			{
				if (capabilities.ComTimeoutEnableSupported)
				{
					value = GetChildText(node, ResourceStringLoader.LookupString(-833889512));
					settings.ComTimeoutEnable = Convert.ToBoolean(value);
				}
				if (capabilities.InitSignalTypeEnableSupported)
				{
					value = GetChildText(node, ResourceStringLoader.LookupString(-833889436));
					settings.InitSignalTypeEnable = Convert.ToBoolean(value);
				}
				if (capabilities.TouchScreenSupported)
				{
					value = GetChildText(node, ResourceStringLoader.LookupString(-833889462));
					settings.TouchScreenEnable = Convert.ToBoolean(value);
				}
				if (capabilities.TouchScreenModeSupported)
				{
					value = GetChildText(node, ResourceStringLoader.LookupString(-833889445));
					settings.TouchScreenMode = Convert.ToInt32(value);
				}
				if (capabilities.TouchScreenTimeoutSupported)
				{
					value = GetChildText(node, ResourceStringLoader.LookupString(-833889372));
					settings.TouchScreenTimeout = Convert.ToInt32(value);
				}
				if (capabilities.AutoAcquireDnsEnableSupported)
				{
					value = GetChildText(node, ResourceStringLoader.LookupString(-833889407));
					settings.AutoAcquireDnsEnable = Convert.ToBoolean(value);
				}
				if (capabilities.SendDataTimeSupported)
				{
					value = GetChildText(node, ResourceStringLoader.LookupString(-833889385));
					settings.SendDataTime = Convert.ToInt32(value);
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
	/// Writes the document as the file ImportProjectFile reads: the project info and each section
	/// under the container and version its reader looks up, as XML encrypted with the general
	/// settings' password behind the 16-byte header.
	/// </summary>
	internal static bool TryExportXml(ConfigDocument document, out byte[] data)
	{
		// data stays null on every failure path, so callers may use it only when the method
		// returns true.
		data = null;
		try
		{
			ProjectData project = document.Project();
			MemoryStream stream = new MemoryStream();
			XmlWriter w = XmlWriter.Create(stream);
			w.WriteStartElement(ResourceStringLoader.LookupString(-833888423));
			w.WriteStartElement(ResourceStringLoader.LookupString(-833890002));
			// The version text is written first, inside the product node, where ReadProjectInfo
			// looks for it, followed by the model code and the range bounds.
			WriteChildElement(w, ResourceStringLoader.LookupString(-833888328), "" + project.Identity().GetVersion());
			w.WriteStartElement(ResourceStringLoader.LookupString(-833889999));
			WriteChildElement(w, ResourceStringLoader.LookupString(-833890035), project.Identity().GetBackend().ModelCode);
			w.WriteEndElement();
			w.WriteStartElement(ResourceStringLoader.LookupString(-833890019));
			WriteChildElement(w, ResourceStringLoader.LookupString(-833889952), project.Identity().GetRange().Lower().ToString());
			WriteChildElement(w, ResourceStringLoader.LookupString(-833889922), project.Identity().GetRange().Upper().ToString());
			w.WriteEndElement();
			w.WriteEndElement();
			// The && chain stops calling section writers after the first failure. Later elements
			// are still opened and closed, but a false done discards the whole output further
			// down.
			bool done = WriteElement(w, project.GeneralSettings(), new ChannelCapabilities(), project.GeneralSettingsAddress())
				&& WriteElement(w, project.ButtonSettings(), new ProfileOptions(), new FieldSchema(), project.ButtonSettingsAddress())
				&& (!project.Features().GpsEnabled() || WriteElement(w, project.GpsSettings(), new LevelSettings(), project.GpsSettingsAddress()))
				&& WriteElement(w, project.ShortMessages(), project.ShortMessageAddress())
				&& (!project.Features().MenuEnabled() || WriteElement(w, project.MenuSettings(), new ToggleFeatures(), project.MenuSettingsAddress()));
			w.WriteStartElement(ResourceStringLoader.LookupString(-833904014));
			done = done && WriteScanSettings(w, project.ScanSettings(), new ItemSet(), project.ScanSettingsAddress());
			w.WriteEndElement();
			// Red alerts and MDC items are nested inside this container because ImportProjectFile
			// reads both lists from the signaling node.
			w.WriteStartElement(ResourceStringLoader.LookupString(-833888430));
			done = done && WriteElement(w, project.SignalingSystem(), new BoolOptions(), project.SignalingSystemAddress());
			if (project.Features().DigitalRedAlertEnabled())
			{
				// Each list section starts with a version child holding the address value that the
				// import compares as text.
				w.WriteStartElement(ResourceStringLoader.LookupString(-833902941));
				WriteChildElement(w, ResourceStringLoader.LookupString(-833888328), project.DigitalRedAlertAddress().ToString());
				foreach (NamedEntry entry in project.SignalingSystem().RedAlerts())
					done = done && WriteRedAlertEntry(w, entry, new EntryReader());
				w.WriteEndElement();
			}
			if (project.Features().MdcEnabled())
			{
				w.WriteStartElement(ResourceStringLoader.LookupString(-833902675));
				WriteChildElement(w, ResourceStringLoader.LookupString(-833888328), project.MdcAddress().ToString());
				foreach (CatalogItem item in project.SignalingSystem().MdcItems())
					done = done && WriteElement(w, item, new FeatureFlags());
				w.WriteEndElement();
			}
			w.WriteEndElement();
			// Analog and digital address lists are written under one container, matching the two
			// lookups the import makes before calling ReadSignals.
			w.WriteStartElement(ResourceStringLoader.LookupString(-833888274));
			if (project.Features().AnalogAddressEnabled())
			{
				w.WriteStartElement(ResourceStringLoader.LookupString(-833888266));
				WriteChildElement(w, ResourceStringLoader.LookupString(-833888328), project.AnalogAddressAddress().ToString());
				foreach (AnalogAddressEntry entry in project.Signals().AnalogAddresses())
					done = done && WriteAddress(w, entry);
				w.WriteEndElement();
			}
			if (project.Features().DigitalAddressEnabled())
			{
				w.WriteStartElement(ResourceStringLoader.LookupString(-833888730));
				WriteChildElement(w, ResourceStringLoader.LookupString(-833888328), project.DigitalAddressAddress().ToString());
				foreach (AnalogAddressEntry entry in project.Signals().DigitalAddresses())
					done = done && WriteAddress(w, entry);
				w.WriteEndElement();
			}
			w.WriteEndElement();
			w.WriteStartElement(ResourceStringLoader.LookupString(-833902895));
			WriteChildElement(w, ResourceStringLoader.LookupString(-833888328), project.RxGroupAddress().ToString());
			foreach (CurveItem item in project.RxGroups().Items())
				done = done && WriteRxGroup(w, item);
			w.WriteEndElement();
			// One child element is written per zone, inside the channels container that
			// ReadChannels receives.
			w.WriteStartElement(ResourceStringLoader.LookupString(-833888646));
			foreach (Channel zone in project.Zones())
			{
				w.WriteStartElement(ResourceStringLoader.LookupString(-833904363));
				done = done && WriteZone(w, zone, project.ZoneAddress());
				w.WriteEndElement();
			}
			w.WriteEndElement();
			// Writes one element per ChannelEntry across all zones. Digital entries use the short
			// writer, Analog the full writer, and every other type the extended writer.
			w.WriteStartElement(ResourceStringLoader.LookupString(-833888600));
			foreach (Channel zone in project.Zones())
			{
				foreach (ChannelEntry entry in zone.GetEntries())
				{
					w.WriteStartElement(ResourceStringLoader.LookupString(-833888592));
					if (entry.Type == SignalTypes.Digital)
						done = done && WriteEntryShortOptions(w, entry, project.GetDigitalRules());
					else if (entry.Type == SignalTypes.Analog)
						done = done && WriteEntryFullOptions(w, entry, project.GetAnalogRules());
					else
						done = done && WriteEntryExtendedOptions(w, entry, project.GetMixedRules());
					w.WriteEndElement();
				}
			}
			w.WriteEndElement();
			// Its version child holds ScanAddress(), which the import requires to match before
			// reading any scan list.
			w.WriteStartElement(ResourceStringLoader.LookupString(-833888537));
			WriteChildElement(w, ResourceStringLoader.LookupString(-833888328), project.ScanAddress().ToString());
			foreach (DeviceProfile list in project.ScanLists().Lists())
				done = done && WriteScanList(w, list, new BaseCapabilities());
			w.WriteEndElement();
			w.WriteEndElement();
			// Closing flushes the writer, so stream.ToArray below returns the complete XML.
			w.Close();
			if (!done)
			{
				return false;
			}
			// The file is encrypted with the project's own password. A project with an empty
			// password therefore opens on import during the empty-password attempt, without a
			// prompt.
			CodeplugProtocol.SetEncryptionKey(project.GeneralSettings().ProductPassword);
			byte[] xml = CodeplugProtocol.EncryptPayload(stream.ToArray());
			// Output is the header followed by the ciphertext. For example, a 16-byte Header and
			// 200 encrypted bytes give 216 bytes, and DecryptProjectFile strips the first 16
			// again.
			data = new byte[Header.Length + xml.Length];
			Header.CopyTo(data, 0);
			xml.CopyTo(data, Header.Length);
			return true;
		}
		catch (Exception)
		{
		}
		return false;
	}

	/// <summary>
	/// File > Export: asks for a file name and writes the active project window's document there
	/// as an XML project file.
	/// </summary>
	public static void ExportActiveMdiChild(Form owner)
	{
		// Returns without a message when there is no active child or the child is not a
		// ChildDocument.
		ChildDocument unit = owner.ActiveMdiChild as ChildDocument;
		if (unit == null)
			return;
		SaveFileDialog dlg = new SaveFileDialog();
		dlg.InitialDirectory = FileDialogSettings.GetInitialDirectory();
		dlg.Filter = FileDialogSettings.GetXmlFilter();
		if (dlg.ShowDialog(owner) == DialogResult.OK)
		{
			byte[] data;
			// SaveProjectFile writes the bytes only after a successful export. Otherwise message
			// 5639 is shown and no file is written.
			if (TryExportXml(unit.GetDocument(), out data))
				SaveProjectFile(owner, data, dlg.FileName);
			else
				ErrorReporter.ShowMessage(owner, DeviceFinder.GetText(5639));
		}
	}
}
