/*
 * Reads and writes encrypted project files and manages the MDI child windows that show them. An
 * exported file is a 16-byte header, then an encrypted identity block, then an encrypted payload:
 * a random 16-byte GUID followed by the tag-wrapped records built by SerializeProject. Opening
 * reverses this. TryOpenProject checks the header and looks for a password that decrypts the
 * identity block. It builds a document from the decoded identity, and ValidateRecords applies each
 * record. The key is set through the static CodeplugProtocol.SetEncryptionKey call before
 * encrypting or decrypting, rather than being passed to those calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

internal sealed partial class ProjectFile
{
	/// <summary>
	/// Signature at the start of every exported file; TryOpenProject compares the first 16 bytes of
	/// its input against it.
	/// </summary>
	private static readonly byte[] Header;

	static ProjectFile()
	{
		Header = new byte[16];
		// The ASCII text fills the start of the 16-byte array and any remaining bytes stay zero;
		// text longer than 16 bytes would make CopyTo throw inside the static constructor.
		byte[] _headerText = Encoding.ASCII.GetBytes(ResourceStringLoader.LookupString(-833889206));
		_headerText.CopyTo(Header, 0);
	}

	/// <summary>
	/// Returns false with a null Target when Document is null or any step throws, so callers never
	/// see a partly built file.
	/// </summary>
	internal static bool TryExportProject(ConfigDocument Document, out byte[] Target)
	{
		List<byte> _file = new List<byte>();
		List<byte> _payload = new List<byte>() ;
		byte[] _block;

		if (Document != null)
		{
			try
			{
				// The document's stored password becomes the key for both encrypted parts, so
				// TryOpenProject needs that same password (or the empty one) to read the file
				// back.
				CodeplugProtocol.SetEncryptionKey(Document.Project().Identity().GetPassword());

				_file.AddRange(Header);
				// The identity is wrapped twice: first as a DeviceInfo section record with count
				// 1, then with the data tag. TryOpenProject reads bytes 16 to 47 as this block and
				// the records from byte 48, so once encrypted it has to be exactly 32 bytes long.
				_block = Serializer.Serialize(Document.Project().Identity());
				_block = BlockEncoder.Pack(ConfigSection.DeviceInfo, 0, _block, 1);
				_block = BlockEncoder.Pack(FieldTags.DataTag(), _block);
				_block = CodeplugProtocol.EncryptPayload(_block);
				_file.AddRange(_block);
				// The 16 random GUID bytes lead the payload; ValidateRecords starts reading at
				// position 16 to skip them.
				_payload.AddRange(Guid.NewGuid().ToByteArray());
				// SerializeProject returns null on failure; AddRange(null) then throws
				// ArgumentNullException, which the catch turns into a false result.
				_payload.AddRange(SerializeProject(Document));
				_block = CodeplugProtocol.EncryptPayload(_payload.ToArray());
				_file.AddRange(_block);

				Target = _file.ToArray();

				return true;
			}
			catch
			{
				Target = null;
				return false;
			}
		}
		else
		{
			Target = null;
			return false;
		}
	}

	/// <summary>
	/// Input must be longer than 48 bytes: 16 header bytes, 32 identity bytes and at least one byte
	/// of records.
	/// </summary>
	internal static bool TryOpenProject(Form MainWindow, string Password, byte[] Source, out ConfigDocument Target)
	{
		byte[] _signature;
		byte[] _identityBlock;
		byte[] _data;
		byte[] _records;

		try
		{
			if ((Source != null) && (Source.Length > 48))
			{
				//Prepare encryption parameters
				_signature = new byte[16];
				Array.Copy(Source, _signature, 16);
				//Check encryption header
				if (ArraysEqual(_signature, Header))
				{
					//Prepare encryption parameters
					_identityBlock = new byte[32];
					// Bytes 16 to 47 hold the encrypted identity block written by
					// TryExportProject.
					Array.Copy(Source, 16, _identityBlock, 0, _identityBlock.Length);
					using PasswordDialog _passwordDialog = new PasswordDialog();
					bool _triedEmptyPassword = false;
					// Tries the given password first, then the empty password once, then prompts
					// until decryption succeeds or the user cancels. For example, "abc" fails, so
					// the empty password is tried; if that also fails, the flag is now set and the
					// dialog is shown.
					while (true)
					{
						//Try decode
						CodeplugProtocol.SetEncryptionKey(Password);
						_data = CodeplugProtocol.DecryptPayload(_identityBlock);

						// The flag is set after the attempt, so an empty starting password counts
						// as already tried and a failure goes straight to the prompt.
						if (string.IsNullOrEmpty(Password))
						{
							_triedEmptyPassword = true;
						}
						// DecryptPayload returning null is taken as a wrong key, which keeps the
						// loop going.
						if (_data != null)
						{
							break;
						}
						else
						{
							if (!_triedEmptyPassword)
							{
								Password = string.Empty ;
							}
							else
							{
								Console.Beep();
								if (_passwordDialog.ShowDialog(MainWindow) == DialogResult.OK)
								{
									Password = _passwordDialog.GetPassword();
								}
								else
								{
									//User cancel input
									Target = null;
									ConsoleLog.Write(ResourceStringLoader.LookupString(-833889199));
									return false;
								}
							}
						}
					}
					//Check the checksum
					byte[] _identityKey = new byte[16];
					// Bytes 8 to 23 of the decrypted identity block are handed to KeyStore.Decode
					// to rebuild the device identity.
					Array.Copy(_data, 8, _identityKey, 0, 16);
					if (KeyStore.Decode(_identityKey, out DeviceIdentity _identity))
					{
						//	Create the target object
						Target = ConfigDocument.Create(_identity.GetBackend(), _identity.GetRange(), false);
						Target.Project().SetIdentity(_identity);
						//	Unpack the whole data
						_records = new byte[Source.Length - 48];
						Array.Copy(Source, 48, _records, 0, _records.Length);
						_data = CodeplugProtocol.DecryptPayload(_records);
						if (ValidateRecords(_data, Target))
						{
							// The working password is stored only after every record applied, so a
							// later export encrypts with it.
							Target.Project().Identity().SetPassword(Password);
							return true;
						}
					}
				}
			}
			//Wrong data
		}
		catch
		{
			Target = null;
			return false;
		}
		// Reached on short input, a header mismatch, a failed identity decode or a rejected
		// record; each of these gives a null Target.
		Target = null;
		return false;
	}

	/// <summary>
	/// Walks the decrypted payload from offset 16, past the GUID. Each record is a start byte, the
	/// data tag, a length read from pos+2, the data, and an end byte at pos+5+length, so it spans
	/// 6+length bytes. For example, length 10 puts the end marker at pos+15, and the next record
	/// begins at pos+16.
	/// </summary>
	private static bool ValidateRecords(byte[] Data, ConfigDocument Target)
	{
		int _pos = 16;
		int _length = 0;
		byte[] _record;

		// A null Data throws here, and a length that runs past the array throws at the end-marker
		// check; TryOpenProject's catch turns either into false.
		if (Data.Length >= 6)
		{
			// The loop stops when fewer than 7 bytes remain, so a shorter tail is not read and the
			// result is still true; a payload of only the GUID applies nothing and returns true.
			while (_pos + 6 < Data.Length)
			{
				if ((Data[_pos] == FieldTags.RecordStart()) && Data[_pos + 1] == FieldTags.DataTag())
				{
					_length = ByteConverter.Convert(Data, _pos + 2);
					if (Data[_pos + 5 + _length] == FieldTags.RecordEnd())
					{
						_record = new byte[6 + _length];
						Array.Copy(Data, _pos, _record, 0, _record.Length);
						// Each record is applied to Target as soon as it is read, so a later
						// failure leaves earlier records applied; the caller then returns a null
						// Target.
						if (CodeplugProtocol.ApplyDataBlock(_record, new SaveOptions(Target, Target.Project().Identity())))
						{
							_pos += _record.Length;
						}
						else
						{
							//Not wrapped data
							return false;
						}
					}
					else
					{
						//Not wrapped data
						return false;
					}
				}
				else
				{
					//Not wrapped data
					return false;
				}
			}
			//Finished
			return true;
		}
		else
		{
			//Too short, not wrapped data
			return false;
		}
	}

	/// <summary>
	/// Builds the records in a fixed order: identity serial, general, button, messages, optional
	/// menu and GPS, signaling, optional MDC, red alert and address lists, RX groups, zones,
	/// channels, and scan. Each record is packed by section, address and count, then wrapped with
	/// the data tag. Returns null on null Source or on any exception.
	/// </summary>
	internal static byte[] SerializeProject(ConfigDocument Source)
	{
		List<byte> _batch = null;
		int _batchCount = 0;
		ProjectData _project;
		List<byte> _records = new List<byte>();
		byte[] _result;
		ConfigSection _section;
		byte _address;

		if (Source != null)
		{
			try
			{
				//Insert Identity Info
				_project = Source.Project();
				// Only the serial goes in this record; the full identity travels in the separate
				// block that TryExportProject writes.
				_result = Serializer.Serialize(Source.Project().Identity().GetSerial());
				_result = BlockEncoder.Pack(ConfigSection.IdentityInfo, 0, _result, 1);
				_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
				_records.AddRange(_result);
				//Insert General Settings
				_result = Serializer.Serialize(_project.GeneralSettingsAddress(), _project.GeneralSettings());
				_result = BlockEncoder.Pack(ConfigSection.GeneralSettings, _project.GeneralSettingsAddress(), _result, 1);
				_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
				_records.AddRange(_result);
				//Insert Button Settings
				_result = Serializer.Serialize(_project.ButtonSettingsAddress(), _project.ButtonSettings(), Source);
				_result = BlockEncoder.Pack(ConfigSection.ButtonSettings, _project.ButtonSettingsAddress(), _result, 1);
				_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
				_records.AddRange(_result);

				//Insert Short Messages
				foreach (ShortMessageEntry _message in _project.ShortMessages().Entries())
				{
					_result = Serializer.Serialize(_project.ShortMessageAddress(), _message);
					_result = BlockEncoder.Pack(ConfigSection.ShortMessage, _project.ShortMessageAddress(), _result, 1);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_records.AddRange(_result);
				}

				//Insert Menu Settings
				if (Source.Project().Features().MenuEnabled())
				{
					_result = Serializer.Serialize(_project.MenuSettingsAddress(), _project.MenuSettings());
					_result = BlockEncoder.Pack(ConfigSection.MenuSettings, _project.MenuSettingsAddress(), _result, 1);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_records.AddRange(_result);
				}

				//Insert GPS Settings
				if (Source.Project().Features().GpsEnabled())
				{
					_result = Serializer.Serialize(_project.GpsSettingsAddress(), _project.GpsSettings());
					_result = BlockEncoder.Pack(ConfigSection.GPSSettings, _project.GpsSettingsAddress(), _result, 1);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_records.AddRange(_result);
				}

				//Insert Alert Settings
				_result = Serializer.Serialize(_project.SignalingSystemAddress(), _project.SignalingSystem());
				_result = BlockEncoder.Pack(ConfigSection.SignalingSystem, _project.SignalingSystemAddress(), _result, 1);
				_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
				_records.AddRange(_result);

				//Insert MDC Information
				if (Source.Project().Features().MdcEnabled())
				{
					foreach (CatalogItem _mdcInfo in _project.SignalingSystem().MdcItems())
					{
						_result = Serializer.Serialize(_project.MdcAddress(), _mdcInfo);
						_result = BlockEncoder.Pack(ConfigSection.MDC, _project.MdcAddress(), _result, 1);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_records.AddRange(_result);
					}
				}

				//Insert Digital Red Alert
				if (Source.Project().Features().DigitalRedAlertEnabled())
				{
					_section = ConfigSection.DigitalRedAlert;
					_address = _project.DigitalRedAlertAddress();
					foreach (NamedEntry _item in _project.SignalingSystem().RedAlerts())
					{
						_result = Serializer.Serialize(_address, _item);
						// In batch mode, entries are concatenated and written as a single record
						// that carries their count; otherwise each entry gets a record of its own
						// with a count of 1.
						if (BlockMode.Batched)
						{
							// The batch list is created by the first batched entry; after a
							// section's Clear the same list is reused.
							if (_batch == null)
							{
								_batch = new List<byte>(_result);
							}
							else
							{
								_batch.AddRange(_result);
							}
							_batchCount++;
						}
						else
						{
							_result = BlockEncoder.Pack(_section, _address, _result, 1);
							_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
							_records.AddRange(_result);
						}
					}
					// With no entries, no record is written for the section in either mode.
					if (BlockMode.Batched && _batchCount > 0)
					{
						_result = BlockEncoder.Pack(_section, _address, _batch.ToArray(), _batchCount);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_records.AddRange(_result);
						// _batch and _batchCount are shared from one section to the next, so they are
						// reset after every batched section.
						_batch.Clear();
						_batchCount = 0;
					}
				}

				//Insert Analog Address
				if (Source.Project().Features().AnalogAddressEnabled())
				{
					foreach (AnalogAddressEntry _item in _project.Signals().AnalogAddresses())
					{
						_result = Serializer.Serialize(_project.AnalogAddressAddress(), _item);
						_result = BlockEncoder.Pack(ConfigSection.AnalogAddress, _project.AnalogAddressAddress(), _result, 1);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_records.AddRange(_result);
					}
				}

				//Insert Digital Address
				if (Source.Project().Features().DigitalAddressEnabled())
				{
					_section = ConfigSection.DigitalAddress;
					_address = _project.DigitalAddressAddress();
					foreach (AnalogAddressEntry _item in _project.Signals().DigitalAddresses())
					{
						_result = Serializer.Serialize(_address, _item);
						if (BlockMode.Batched)
						{
							if (_batch == null)
							{
								_batch = new List<byte>(_result);
							}
							else
							{
								_batch.AddRange(_result);
							}
							_batchCount++;
						}
						else
						{
							_result = BlockEncoder.Pack(_section, _address, _result, 1);
							_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
							_records.AddRange(_result);
						}
					}
					if (BlockMode.Batched && _batchCount > 0)
					{
						_result = BlockEncoder.Pack(_section, _address, _batch.ToArray(), _batchCount);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_records.AddRange(_result);
						_batch.Clear();
						_batchCount = 0;
					}
				}

				//Insert Rx Groups
				_section = ConfigSection.RxGroup;
				_address = _project.RxGroupAddress();
				foreach (CurveItem _item in _project.RxGroups().Items())
				{
					_result = Serializer.Serialize(_address, _item);
					if (BlockMode.Batched)
					{
						if (_batch == null)
						{
							_batch = new List<byte>(_result);
						}
						else
						{
							_batch.AddRange(_result);
						}
						_batchCount++;
					}
					else
					{
						_result = BlockEncoder.Pack(_section, _address, _result, 1);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_records.AddRange(_result);
					}
				}
				if (BlockMode.Batched && _batchCount > 0)
				{
					_result = BlockEncoder.Pack(_section, _address, _batch.ToArray(), _batchCount);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_records.AddRange(_result);
					_batch.Clear();
					_batchCount = 0;
				}

				//Insert Zone
				_section = ConfigSection.Zone;
				_address = _project.ZoneAddress();
				// Zones are serialized with Source as extra context, unlike the per-channel
				// entries below.
				foreach (Channel _zone in _project.Zones())
				{
					_result = Serializer.Serialize(_address, _zone, Source);
					if (BlockMode.Batched)
					{
						if (_batch == null)
						{
							_batch = new List<byte>(_result);
						}
						else
						{
							_batch.AddRange(_result);
						}
						_batchCount++;
					}
					else
					{
						_result = BlockEncoder.Pack(_section, _address, _result, 1);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_records.AddRange(_result);
					}
				}
				if (BlockMode.Batched && _batchCount > 0)
				{
					_result = BlockEncoder.Pack(_section, _address, _batch.ToArray(), _batchCount);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_records.AddRange(_result);
					_batch.Clear();
					_batchCount = 0;
				}

				//Insert Channel
				_section = ConfigSection.Channel;
				_address = _project.ChannelAddress();
				// Channels are flattened zone by zone in the same zone order. For example, zones
				// with 2 and 3 entries give 5 channel entries, which become one record with count
				// 5 when batched.
				foreach (Channel _zone in _project.Zones())
				{
					foreach (ChannelEntry _ch in _zone.GetEntries())
					{
						_result = Serializer.Serialize(_address, _ch);
						if (BlockMode.Batched)
						{
							if (_batch == null)
							{
								_batch = new List<byte>(_result);
							}
							else
							{
								_batch.AddRange(_result);
							}
							_batchCount++;
						}
						else
						{
							_result = BlockEncoder.Pack(_section, _address, _result, 1);
							_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
							_records.AddRange(_result);
						}
					}
				}
				if (BlockMode.Batched)
				{
					if (_batchCount > 0)
					{
						_result = BlockEncoder.Pack(_section, _address, _batch.ToArray(), _batchCount);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_records.AddRange(_result);
						_batch.Clear();
						_batchCount = 0;
					}
				}

				//Insert Scan Settings
				_result = Serializer.Serialize(_project.ScanSettingsAddress(), _project.ScanSettings());
				_result = BlockEncoder.Pack(ConfigSection.ScanSettings, _project.ScanSettingsAddress(), _result, 1);
				_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
				_records.AddRange(_result);
				//Insert Scan
				_section = ConfigSection.Scan;
				_address = _project.ScanAddress();
				foreach (DeviceProfile _item in _project.ScanLists().Lists())
				{
					_result = Serializer.Serialize(_address, _item);
					if (BlockMode.Batched)
					{
						if (_batch == null)
						{
							_batch = new List<byte>(_result);
						}
						else
						{
							_batch.AddRange(_result);
						}
						_batchCount++;
					}
					else
					{
						_result = BlockEncoder.Pack(_section, _address, _result, 1);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_records.AddRange(_result);
					}
				}
				if (BlockMode.Batched && _batchCount > 0)
				{
					_result = BlockEncoder.Pack(_section, _address, _batch.ToArray(), _batchCount);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_records.AddRange(_result);
					_batch.Clear();
					_batchCount = 0;
				}

				//Return final binary data from _records
				return _records.ToArray();
			}
			catch
			{
				return null;
			}
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// Byte-by-byte comparison. The same reference, including both null, is equal; one null or
	/// differing lengths are unequal.
	/// </summary>
	private static bool ArraysEqual(byte[] a, byte[] b)
	{
		if (a == b)
		{
			return true;
		}
		else if ((a == null) || (b == null) || (a.Length != b.Length))
		{
			return false;
		}
		else
		{
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != b[i])
				{
					return false;
				}
			}
			return true;
		}
	}

	/// <summary>
	/// Does nothing unless MainWindow is an MDI container or if the model dialog is not confirmed
	/// with OK.
	/// </summary>
	public static void CreateNewProject(Form MainWindow)
	{
		if ((MainWindow != null) && MainWindow.IsMdiContainer)
		{
			ModelSelectionForm _newFileWindow = new ModelSelectionForm();
			if (_newFileWindow.ShowDialog(MainWindow) == DialogResult.OK)
			{
				ConfigDocument _workingData = ConfigDocument.Create(_newFileWindow.GetModel(), _newFileWindow.GetRange(), true);
				// The default name comes from the chosen model's product name plus the first free
				// counter.
				string _fileName = GenerateUniqueFileName(MainWindow, _newFileWindow.GetModel().ProductName);
				OpenProjectWindow(MainWindow, _workingData, _fileName);
			}
		}
	}

	/// <summary>
	/// Gives an already built editor a fresh default name and attaches it to MainWindow the same
	/// way OpenProjectWindow does.
	/// </summary>
	public static void ShowProjectWindow(Form MainWindow, ChildDocument DataEditor)
	{
		if ((MainWindow != null) && MainWindow.IsMdiContainer)
		{
			string _fileName = GenerateUniqueFileName(MainWindow, DataEditor.GetDocument().Project().Identity().GetBackend().ProductName);
			DataEditor.MdiParent = MainWindow;
			DataEditor.SetFileName(_fileName);
			DataEditor.ShowDocument();
			DataEditor.Show();
			// Called directly with null event args after Show, so the new child is already among
			// MdiChildren when the window-list menu is updated.
			OnProjectWindowClosed(DataEditor, null);
			DataEditor.FormClosed += new FormClosedEventHandler(OnProjectWindowClosed);
		}
	}

	/// <summary>
	/// Counts up from 1 until a name is neither on disk nor held by an open editor. For example, if
	/// "-1" exists on disk and "-2" is open in a window, it returns the "-3" name.
	/// </summary>
	private static string GenerateUniqueFileName(Form MainWindow, string ProductName)
	{
		int i = 0;
		string _fileName ;
		do
		{
			i++;
			_fileName = FileDialogSettings.DefaultDirectory() + ProductName + '-' + i + FileDialogSettings.FileExtension();
			if (!File.Exists(_fileName))
			{
				if (!IsProjectOpen(MainWindow, _fileName))
				{
					break;
				}
			}
		}
		while (true);
		return _fileName;
	}

	/// <summary>
	/// Compares file names with an exact, case-sensitive string comparison against every
	/// ChildDocument child.
	/// </summary>
	private static bool IsProjectOpen(Form MainWindow, string fileName)
	{
		if ((MainWindow != null) && MainWindow.IsMdiContainer)
		{
			ChildDocument _editor;
			foreach (Form _form in MainWindow.MdiChildren)
			{
				_editor = null;
				try
				{
					// Children that are not ChildDocument throw InvalidCastException here and are
					// skipped.
					_editor = (ChildDocument)_form;
				}
				catch
				{
					continue;
				}
				if (_editor != null) 
				{
					if (_editor.GetFileName() == fileName)
					{
						return true;
					}
				}
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Does nothing unless MainWindow is an MDI container.
	/// </summary>
	private static void OpenProjectWindow(Form MainWindow, ConfigDocument Document, string fileName)
	{
		if ((MainWindow != null) && MainWindow.IsMdiContainer)
		{
			ChildDocument _dataForm = new ChildDocument(Document);
			// If constructing the editor left the form disposed, no window is shown.
			if (_dataForm.IsDisposed)
			{
				return;
			}
			_dataForm.MdiParent = MainWindow;
			_dataForm.SetFileName(fileName);
			_dataForm.ShowDocument();
			_dataForm.Show();
			OnProjectWindowClosed(_dataForm, null);
			_dataForm.FormClosed += new FormClosedEventHandler(OnProjectWindowClosed);
		}
	}

	//Change the menu list item state for MDI supporting when child form closed or opened.
	private static void OnProjectWindowClosed(object sender, FormClosedEventArgs e)
	{
		ChildDocument _window = sender as ChildDocument;
		if (_window != null)
		{
			// A null e only comes from the direct calls after Show; FormClosed always passes event
			// args, which selects the closing branch.
			if (e == null)
			{
				//When opening...
				if (_window.MdiParent.MdiChildren.Length > 1)
				{
					_window.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;
					_window.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
				}
				else
				{
					_window.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;
					_window.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;
				}
			}
			else
			{
				//When closing
				if (_window.MdiParent.MdiChildren.Length > 2)
				{
					_window.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;
					_window.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
				}
				else
				{
					_window.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;
					_window.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;
				}
			}
		}
	}

	/// <summary>
	/// Lets the user pick a file, reads all of it into memory and hands it to
	/// TryActivateOrLoadProject; any failure there shows one error message.
	/// </summary>
	public static void OpenProjectFile(Form MainWindow)
	{
		if ((MainWindow != null) && MainWindow.IsMdiContainer)
		{
			OpenFileDialog _OpenFileDialog = new OpenFileDialog();
			//Unpack file setting
			_OpenFileDialog.InitialDirectory = FileDialogSettings.DefaultDirectory();
			_OpenFileDialog.Filter = FileDialogSettings.OpenFilter();
			_OpenFileDialog.ValidateNames = true;
			_OpenFileDialog.CheckFileExists = true;
			_OpenFileDialog.CheckPathExists = true;
			if (_OpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				long _fileLength;
				FileStream _unpackFile;
				int _pos;
				byte[] _data;
				string _filename = _OpenFileDialog.FileName;

				// Open file
				_unpackFile = new FileStream(_filename, FileMode.Open, FileAccess.Read);
				_fileLength = _unpackFile.Length;
				_pos = 0;
				_data = new byte[_fileLength];
				// Reads in chunks of at most int.MaxValue bytes; a file of that size or less takes
				// a single Read call.
				while (_fileLength > 0)
				{
					if (_fileLength > int.MaxValue)
					{
						_unpackFile.Read(_data, _pos, int.MaxValue);
						_pos += int.MaxValue;
						_fileLength -= int.MaxValue;
					}
					else
					{
						_unpackFile.Read(_data, _pos, (int)_fileLength);
						_fileLength = 0;
					}
				}
				_unpackFile.Close();

				//if not success 
				if (!TryActivateOrLoadProject(MainWindow, _data, _filename))
				{
					ErrorReporter.ShowMessage(MainWindow, DeviceFinder.GetText(5650));
				}
			}

		}
	}

	//Critical unpacking function
	private static bool TryActivateOrLoadProject(Form MainWindow, byte[] Data, string fileName)
	{
		ChildDocument _dataForm;
		ConfigDocument _document;
		string _password;

		if ((MainWindow != null) && MainWindow.IsMdiContainer)
		{
			//Get current password
			_password = string.Empty;
			// The stored password is reused only if the active child holds the same file name, so
			// reopening that file tries it first; otherwise the empty password is tried first.
			if (MainWindow.ActiveMdiChild != null)
			{
				if (MainWindow.ActiveMdiChild is ChildDocument)
				{
					ChildDocument _active = MainWindow.ActiveMdiChild as ChildDocument;
					if (_active.GetFileName() == fileName)
					{
						_password = _active.GetDocument().Project().Identity().GetPassword();
					}
				}
			}

			//Create target data
			if (TryOpenProject(MainWindow, _password, Data, out _document))
			{
				//Check referred child form.
				foreach (Form _form in MainWindow.MdiChildren)
				{
					_dataForm = _form as ChildDocument;
					//Used the first checked data form with specified name, and update the target data.
					if (_dataForm != null && _dataForm.GetFileName() == fileName &&
						_dataForm.GetDocument().Project().Identity().GetBackend().ModelCode == _document.Project().Identity().GetBackend().ModelCode && 
						_dataForm.GetDocument().Project().Identity().GetVersion().Equals(_document.Project().Identity().GetVersion()))
					{
						// If the in-place apply fails, the file is not opened in a new window
						// either.
						if (_dataForm.GetDocument().Project().TryApply(_document.Project()))
						{
							_dataForm.GetDocument().Project().Identity().SetPassword(_document.Project().Identity().GetPassword());
							_dataForm.Select();
							_dataForm.ShowDocument();
							return true;
						}
						else
						{
							ConsoleLog.Write(ResourceStringLoader.LookupString(-833889116));
							return false;
						}
					}
				}
				// A newly loaded document must pass TryApply(null) before it gets a window.
				if (_document.Project().TryApply(null))
				{
					OpenProjectWindow(MainWindow, _document, fileName);
					return true;
				}
				else
				{
					ConsoleLog.Write(ResourceStringLoader.LookupString(-833889126));
					return false;
				}
			}
		}
		// Reached when MainWindow is not an MDI container or TryOpenProject fails, including when
		// the password prompt is cancelled.
		ConsoleLog.Write(ResourceStringLoader.LookupString(-833889029));
		return false;
	}

	private static void SaveProjectFile(Form MainWindow, byte[] Data, string fileName)
	{
		try
		{
			// WriteAllBytes replaces any existing file; any exception is shown to the user rather
			// than thrown.
			File.WriteAllBytes(fileName, Data);
		}
		catch
		{
			ErrorReporter.ShowMessage(MainWindow, DeviceFinder.GetText(5639));
		}
	}
}
