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
	/// Fixed 16-byte file signature; every exported file starts with it and TryOpenProject compares
	/// the first 16 bytes of a file against it.
	/// </summary>
	private static readonly byte[] Header;

	static ProjectFile()
	{
		// Allocated at 16 bytes so the signature is zero-padded when the looked-up text is
		// shorter; text longer than 16 bytes would make CopyTo throw and fail the type
		// initializer.
		Header = new byte[16];
		byte[] _headerText = Encoding.ASCII.GetBytes(ResourceStringLoader.LookupString(-833889206));
		_headerText.CopyTo(Header, 0);
	}

	internal static bool TryExportProject(ConfigDocument Parameter, out byte[] Target)
	{
		List<byte> lstTmpBuffer = new List<byte>();
		List<byte> lstTmpCheck = new List<byte>() ;
		byte[] _Temp;

		if (Parameter != null)
		{
			try
			{
				string strWorkRoot = Parameter.Project().Identity().GetPassword();
				// The key has to be set before both EncryptPayload calls below, and TryOpenProject
				// must set the same password before decrypting.
				CodeplugProtocol.SetEncryptionKey(strWorkRoot);

				Parameter.Project();
				lstTmpBuffer.AddRange(Header);
				_Temp = Serializer.Serialize(Parameter.Project().Identity());
				_Temp = BlockEncoder.Pack(ConfigSection.DeviceInfo, (byte)0, _Temp, 1);
				_Temp = BlockEncoder.Pack(FieldTags.DataTag(), _Temp);
				_Temp = CodeplugProtocol.EncryptPayload(_Temp);
				lstTmpBuffer.AddRange(_Temp);
				// A fresh random 16-byte prefix goes in front of the records on every save, which
				// means two saves of the same project produce different ciphertext.
				// ValidateRecords skips these bytes.
				lstTmpCheck.AddRange(Guid.NewGuid().ToByteArray());
				// If SerializeProject fails it returns null, AddRange then throws, and the export
				// as a whole reports false.
				lstTmpCheck.AddRange(SerializeProject(Parameter));
				_Temp = CodeplugProtocol.EncryptPayload(lstTmpCheck.ToArray());
				lstTmpBuffer.AddRange(_Temp);

				Target = lstTmpBuffer.ToArray();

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

	internal static bool TryOpenProject(Form MainWindow, string Password, byte[] Source, out ConfigDocument Target)
	{
		byte[] _vector;
		byte[] _key;
		byte[] _data;
		byte[] _source;

		try
		{
			// The shortest accepted file is 49 bytes: the 16-byte signature, the 32-byte encrypted
			// identity block and at least one byte of encrypted records.
			if ((Source != null) && (Source.Length > 48))
			{
				//Prepare encryption parameters
				_vector = new byte[16];
				Array.Copy(Source, _vector, 16);
				//Check encryption header
				if (ArraysEqual(_vector, Header))
				{
					//Prepare encryption parameters
					_key = new byte[32];
					// The identity block is read at a fixed 32 bytes, so export must produce
					// exactly 32 encrypted bytes there; the record payload is taken to start at
					// offset 48.
					Array.Copy(Source, 16, _key, 0, _key.Length);
					using PasswordDialog _cryptor = new PasswordDialog();
					bool _isEmptyPsd = false;
					// Retry order: the supplied password first, then an empty password, then the
					// dialog repeatedly until it decrypts or the user cancels. A null or empty
					// first password goes straight to the dialog after one failure.
					while (true)
					{
						//Try decode
						CodeplugProtocol.SetEncryptionKey(Password);
						_data = CodeplugProtocol.DecryptPayload(_key);

						if (string.IsNullOrEmpty(Password))
						{
							_isEmptyPsd = true;
						}
						if (_data != null)
						{
							break;
						}
						else
						{
							// Falling back to an empty password once lets files saved without a
							// password open without prompting.
							if (!_isEmptyPsd)
							{
								Password = string.Empty ;
							}
							else
							{
								Console.Beep();
								if (_cryptor.ShowDialog(MainWindow) == DialogResult.OK)
								{
									Password = _cryptor.GetPassword();
								}
								else
								{
									//User cancel input
									Target = null;
									ConsoleLog.bfl(ResourceStringLoader.LookupString(-833889199));
									return false;
								}
							}
						}
					}
					//Check the checksum
					byte[] _check = new byte[16];
					// The 16 bytes at offset 8 of the decrypted 32-byte block are the lookup key
					// for the device identity; a password that decrypts to a non-null but wrong
					// block just fails this lookup and the open returns false without asking
					// again.
					Array.Copy(_data, 8, _check, 0, 16);
					if (KeyStore.Decode(_check, out DeviceIdentity _package))
					{
						//	Create the target object
						Target = ConfigDocument.Create(_package.GetBackend(), _package.GetPolicy(), false);
						Target.Project().SetIdentity(_package);
						//	Unpack the whole data
						_source = new byte[Source.Length - 48];
						Array.Copy(Source, 48, _source, 0, _source.Length);
						_data = CodeplugProtocol.DecryptPayload(_source);
						if (ValidateRecords(_data, Target))
						{
							// The password is only stored after the records apply, so a failed
							// open leaves no password on a document.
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
		Target = null;
		return false;
	}

	private static bool ValidateRecords(byte[] Data, ConfigDocument Target)
	{
		// Skips the 16-byte random prefix that export places in front of the records.
		int _pos = 16;
		int _l = 0;
		byte[] _temp;

		if (Data.Length >= 6)
		{
			// Each record is laid out as start tag, record tag, a 16-bit length at +2, the
			// payload, and the end tag at +5+length, so one record spans length+6 bytes. A length
			// of 10, for example, gives a 16-byte record whose end tag sits at +15.
			while (_pos + 6 < Data.Length)
			{
				if ((Data[_pos] == FieldTags.RecordStart()) && Data[_pos + 1] == FieldTags.DataTag())
				{
					_l = ByteConverter.Convert(Data, _pos + 2);
					// This index is not bounds-checked here; an oversized length throws, and the
					// caller's catch turns that into a failed open.
					if (Data[_pos + 5 + _l] == FieldTags.RecordEnd())
					{
						_temp = new byte[6 + _l];
						Array.Copy(Data, _pos, _temp, 0, _temp.Length);
						if (CodeplugProtocol.ApplyDataBlock(_temp, new SaveOptions(Target, Target.Project().Identity())))
						{
							// Advancing by the whole record keeps the scan aligned, and any byte
							// that is not a record start rejects the entire payload instead of
							// being skipped.
							_pos += _temp.Length;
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
	/// Writes the sections in a fixed order: identity, general, buttons, messages, menu, GPS,
	/// signaling, MDC, red alert, analog and digital addresses, RX groups, zones, channels, scan
	/// settings and scan lists. Each section is wrapped as a tagged record, and null comes back on
	/// any failure.
	/// </summary>
	internal static byte[] SerializeProject(ConfigDocument Source)
	{
		List<byte> _t = null;
		int _n = 0;
		ProjectData _DevInfo;
		List<byte> _ToAddress = new List<byte>();
		byte[] _result;
		ConfigSection _rootTag;
		byte _numTags;

		if (Source != null)
		{
			try
			{
				//Insert Identity Info
				_DevInfo = Source.Project();
				_result = Serializer.Serialize(Source.Project().Identity().GetSerial());
				_result = BlockEncoder.Pack(ConfigSection.IdentityInfo, (byte)0, _result, 1);
				_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
				_ToAddress.AddRange(_result);
				//Insert General Settings
				_result = Serializer.Serialize(_DevInfo.GeneralSettingsAddress(), _DevInfo.GeneralSettings());
				_result = BlockEncoder.Pack(ConfigSection.GeneralSettings, _DevInfo.GeneralSettingsAddress(), _result, 1);
				_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
				_ToAddress.AddRange(_result);
				//Insert Button Settings
				_result = Serializer.Serialize(_DevInfo.ButtonSettingsAddress(), _DevInfo.ButtonSettings(), Source);
				_result = BlockEncoder.Pack(ConfigSection.ButtonSettings, _DevInfo.ButtonSettingsAddress(), _result, 1);
				_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
				_ToAddress.AddRange(_result);

				//Insert Short Messages
				foreach (ShortMessageEntry _sItem in _DevInfo.ShortMessages().des())
				{
					_result = Serializer.Serialize(_DevInfo.ShortMessageAddress(), _sItem);
					_result = BlockEncoder.Pack(ConfigSection.ShortMessage, _DevInfo.ShortMessageAddress(), _result, 1);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_ToAddress.AddRange(_result);
				}

				//Insert Menu Settings
				if (Source.Project().Features().MenuEnabled())
				{
					_result = Serializer.Serialize(_DevInfo.MenuSettingsAddress(), _DevInfo.MenuSettings());
					_result = BlockEncoder.Pack(ConfigSection.MenuSettings, _DevInfo.MenuSettingsAddress(), _result, 1);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_ToAddress.AddRange(_result);
				}

				//Insert GPS Settings
				if (Source.Project().Features().GpsEnabled())
				{
					_result = Serializer.Serialize(_DevInfo.GpsSettingsAddress(), _DevInfo.GpsSettings());
					_result = BlockEncoder.Pack(ConfigSection.GPSSettings, _DevInfo.GpsSettingsAddress(), _result, 1);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_ToAddress.AddRange(_result);
				}

				//Insert Alert Settings
				_result = Serializer.Serialize(_DevInfo.SignalingSystemAddress(), _DevInfo.SignalingSystem());
				_result = BlockEncoder.Pack(ConfigSection.SignalingSystem, _DevInfo.SignalingSystemAddress(), _result, 1);
				_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
				_ToAddress.AddRange(_result);

				//Insert MDC Information
				if (Source.Project().Features().MdcEnabled())
				{
					foreach (CatalogItem _mdcInfo in _DevInfo.SignalingSystem().dgi())
					{
						_result = Serializer.Serialize(_DevInfo.MdcAddress(), _mdcInfo);
						_result = BlockEncoder.Pack(ConfigSection.MDC, _DevInfo.MdcAddress(), _result, 1);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_ToAddress.AddRange(_result);
					}
				}

				//Insert Digital Red Alert
				if (Source.Project().Features().DigitalRedAlertEnabled())
				{
					_rootTag = ConfigSection.DigitalRedAlert;
					_numTags = _DevInfo.DigitalRedAlertAddress();
					foreach (NamedEntry _addr in _DevInfo.SignalingSystem().dgk())
					{
						_result = Serializer.Serialize(_numTags, _addr);
						// In sample mode, entries are concatenated and written as a single record
						// that carries their count; otherwise each entry gets a record of its own
						// with a count of 1.
						if (BlockMode.Batched)
						{
							if (_t == null)
							{
								_t = new List<byte>(_result);
							}
							else
							{
								_t.AddRange(_result);
							}
							_n++;
						}
						else
						{
							_result = BlockEncoder.Pack(_rootTag, _numTags, _result, 1);
							_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
							_ToAddress.AddRange(_result);
						}
					}
					if (BlockMode.Batched && _n > 0)
					{
						_result = BlockEncoder.Pack(_rootTag, _numTags, _t.ToArray(), _n);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_ToAddress.AddRange(_result);
						// _t and _n are shared from one section to the next, so they are reset
						// after every batched section.
						_t.Clear();
						_n = 0;
					}
				}

				//Insert Analog Address
				if (Source.Project().Features().AnalogAddressEnabled())
				{
					foreach (AnalogAddressEntry _addr in _DevInfo.Signals().dbn())
					{
						_result = Serializer.Serialize(_DevInfo.AnalogAddressAddress(), _addr);
						_result = BlockEncoder.Pack(ConfigSection.AnalogAddress, _DevInfo.AnalogAddressAddress(), _result, 1);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_ToAddress.AddRange(_result);
					}
				}

				//Insert Digital Address
				if (Source.Project().Features().DigitalAddressEnabled())
				{
					_rootTag = ConfigSection.DigitalAddress;
					_numTags = _DevInfo.DigitalAddressAddress();
					foreach (AnalogAddressEntry _addr in _DevInfo.Signals().dbp())
					{
						_result = Serializer.Serialize(_numTags, _addr);
						if (BlockMode.Batched)
						{
							if (_t == null)
							{
								_t = new List<byte>(_result);
							}
							else
							{
								_t.AddRange(_result);
							}
							_n++;
						}
						else
						{
							_result = BlockEncoder.Pack(_rootTag, _numTags, _result, 1);
							_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
							_ToAddress.AddRange(_result);
						}
					}
					if (BlockMode.Batched && _n > 0)
					{
						_result = BlockEncoder.Pack(_rootTag, _numTags, _t.ToArray(), _n);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_ToAddress.AddRange(_result);
						_t.Clear();
						_n = 0;
					}
				}

				//Insert Rx Groups
				_rootTag = ConfigSection.RxGroup;
				_numTags = _DevInfo.RxGroupAddress();
				foreach (CurveItem _addr in _DevInfo.RxGroups().cxv())
				{
					_result = Serializer.Serialize(_numTags, _addr);
					if (BlockMode.Batched)
					{
						if (_t == null)
						{
							_t = new List<byte>(_result);
						}
						else
						{
							_t.AddRange(_result);
						}
						_n++;
					}
					else
					{
						_result = BlockEncoder.Pack(_rootTag, _numTags, _result, 1);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_ToAddress.AddRange(_result);
					}
				}
				if (BlockMode.Batched && _n > 0)
				{
					_result = BlockEncoder.Pack(_rootTag, _numTags, _t.ToArray(), _n);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_ToAddress.AddRange(_result);
					_t.Clear();
					_n = 0;
				}

				//Insert Zone
				_rootTag = ConfigSection.Zone;
				_numTags = _DevInfo.ZoneAddress();
				// Zones and channels both iterate the content itself; a zone record is written for
				// each Channel group, and a channel record for each entry inside it.
				foreach (Channel _addr in _DevInfo.Zones())
				{
					_result = Serializer.Serialize(_numTags, _addr, Source);
					if (BlockMode.Batched)
					{
						if (_t == null)
						{
							_t = new List<byte>(_result);
						}
						else
						{
							_t.AddRange(_result);
						}
						_n++;
					}
					else
					{
						_result = BlockEncoder.Pack(_rootTag, _numTags, _result, 1);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_ToAddress.AddRange(_result);
					}
				}
				if (BlockMode.Batched && _n > 0)
				{
					_result = BlockEncoder.Pack(_rootTag, _numTags, _t.ToArray(), _n);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_ToAddress.AddRange(_result);
					_t.Clear();
					_n = 0;
				}

				//Insert Channel
				_rootTag = ConfigSection.Channel;
				_numTags = _DevInfo.ChannelAddress();
				foreach (Channel _addr in _DevInfo.Zones())
				{
					foreach (ChannelEntry _ch in _addr.GetEntries())
					{
						_result = Serializer.Serialize(_numTags, _ch);
						if (BlockMode.Batched)
						{
							if (_t == null)
							{
								_t = new List<byte>(_result);
							}
							else
							{
								_t.AddRange(_result);
							}
							_n++;
						}
						else
						{
							_result = BlockEncoder.Pack(_rootTag, _numTags, _result, 1);
							_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
							_ToAddress.AddRange(_result);
						}
					}
				}
				if (BlockMode.Batched)
				{
					if (_n > 0)
					{
						_result = BlockEncoder.Pack(_rootTag, _numTags, _t.ToArray(), _n);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_ToAddress.AddRange(_result);
						_t.Clear();
						_n = 0;
					}
				}

				//Insert Scan Settings
				_result = Serializer.Serialize(_DevInfo.ScanSettingsAddress(), _DevInfo.ScanSettings());
				_result = BlockEncoder.Pack(ConfigSection.ScanSettings, _DevInfo.ScanSettingsAddress(), _result, 1);
				_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
				_ToAddress.AddRange(_result);
				//Insert Scan
				_rootTag = ConfigSection.Scan;
				_numTags = _DevInfo.ScanAddress();
				foreach (DeviceProfile _addr in _DevInfo.ScanLists().dby())
				{
					_result = Serializer.Serialize(_numTags, _addr);
					if (BlockMode.Batched)
					{
						if (_t == null)
						{
							_t = new List<byte>(_result);
						}
						else
						{
							_t.AddRange(_result);
						}
						_n++;
					}
					else
					{
						_result = BlockEncoder.Pack(_rootTag, _numTags, _result, 1);
						_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
						_ToAddress.AddRange(_result);
					}
				}
				if (BlockMode.Batched && _n > 0)
				{
					_result = BlockEncoder.Pack(_rootTag, _numTags, _t.ToArray(), _n);
					_result = BlockEncoder.Pack(FieldTags.DataTag(), _result);
					_ToAddress.AddRange(_result);
					_t.Clear();
					_n = 0;
				}

				//Return final binary data from _ToAddress
				return _ToAddress.ToArray();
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

	public static void CreateNewProject(Form MainWindow)
	{
		if ((MainWindow != null) && MainWindow.IsMdiContainer)
		{
			ModelSelectionForm _newFileWindow = new ModelSelectionForm();
			if (_newFileWindow.ShowDialog(MainWindow) == DialogResult.OK)
			{
				ConfigDocument _workingData = ConfigDocument.Create(_newFileWindow.GetModel(), _newFileWindow.GetRange(), true);
				string _fileName = GenerateUniqueFileName(MainWindow, _newFileWindow.GetModel().ProductName);
				OpenProjectWindow(MainWindow, _workingData, _fileName);
			}
		}
	}

	public static void ShowProjectWindow(Form MainWindow, ChildDocument DataEditor)
	{
		if ((MainWindow != null) && MainWindow.IsMdiContainer)
		{
			string _fileName = GenerateUniqueFileName(MainWindow, DataEditor.GetDocument().Project().Identity().GetBackend().ProductName);
			DataEditor.MdiParent = MainWindow;
			DataEditor.SetFileName(_fileName);
			DataEditor.SetPresenter();
			DataEditor.Show();
			// Passing a null event argument marks this as the opening case, so the window list
			// menu is refreshed right away.
			OnProjectWindowClosed(DataEditor, null);
			DataEditor.FormClosed += new FormClosedEventHandler(OnProjectWindowClosed);
		}
	}

	private static string GenerateUniqueFileName(Form MainWindow, string ProductName)
	{
		int i = 0;
		string _st ;
		do
		{
			i++;
			// Numbering starts at 1. An example name is DefaultDirectory + "Model-1" + extension,
			// trying -2, -3 and onward until a name is neither on disk nor open in a window.
			_st = FileDialogSettings.DefaultDirectory() + ProductName + '-' + i + FileDialogSettings.FileExtension();
			if (!File.Exists(_st))
			{
				if (!IsProjectOpen(MainWindow, _st))
				{
					break;
				}
			}
		}
		while (true);
		return _st;
	}

	private static bool IsProjectOpen(Form MainWindow, string fileName)
	{
		if ((MainWindow != null) && MainWindow.IsMdiContainer)
		{
			ChildDocument _tmpEditor;
			foreach (Form _form in MainWindow.MdiChildren)
			{
				_tmpEditor = null;
				try
				{
					_tmpEditor = (ChildDocument)_form;
				}
				catch
				{
					continue;
				}
				if (_tmpEditor != null) 
				{
					if (_tmpEditor.GetFileName() == fileName)
					{
						return true;
					}
				}
			}
			return false;
		}
		return false;
	}

	private static void OpenProjectWindow(Form MainWindow, ConfigDocument Parameter, string fileName)
	{
		if ((MainWindow != null) && MainWindow.IsMdiContainer)
		{
			ChildDocument _dataForm = new ChildDocument(Parameter);
			if (_dataForm.IsDisposed)
			{
				return;
			}
			_dataForm.MdiParent = MainWindow;
			_dataForm.SetFileName(fileName);
			_dataForm.SetPresenter();
			_dataForm.Show();
			OnProjectWindowClosed(_dataForm, null);
			_dataForm.FormClosed += new FormClosedEventHandler(OnProjectWindowClosed);
		}
	}

	//Change the menu list item state for MDI supporting when child form closed or opened.
	private static void OnProjectWindowClosed(object sender, FormClosedEventArgs e)
	{
		ChildDocument _setter = null;
		ChildDocument _sender = sender as ChildDocument;
		if (_sender != null)
		{
			_setter = _sender;
		}
		if (_setter != null)
		{
			if (e == null)
			{
				//When opening...
				if (_setter.MdiParent.MdiChildren.Length > 1)
				{
					_setter.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;
					_setter.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
				}
				else
				{
					_setter.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;
					_setter.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;
				}
			}
			else
			{
				//When closing
				if (_setter.MdiParent.MdiChildren.Length > 2)
				{
					_setter.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;
					_setter.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
				}
				else
				{
					_setter.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;
					_setter.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;
				}
			}
		}
	}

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
				// This loop reads in int-sized chunks because Read takes an int count; the return
				// value is ignored, so a short read leaves zeros in the buffer.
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
					ErrorReporter.arg(MainWindow, DeviceFinder.cdy(5650));
				}
			}

		}
	}

	//Critical unpacking function
	private static bool TryActivateOrLoadProject(Form MainWindow, byte[] Data, string fileName)
	{
		ChildDocument _setter = null;
		ChildDocument _dataForm;
		ConfigDocument _param;
		string _sampleCode;

		if ((MainWindow != null) && MainWindow.IsMdiContainer)
		{
			//Get current password
			_sampleCode = string.Empty;
			// The stored password is reused only when the active window already holds this same
			// file. Otherwise the empty string is tried first.
			if (MainWindow.ActiveMdiChild != null)
			{
				if (MainWindow.ActiveMdiChild is ChildDocument)
				{
					ChildDocument _tmp = MainWindow.ActiveMdiChild as ChildDocument;
					if (_tmp.GetFileName() == fileName)
					{
						_setter = _tmp;
						_sampleCode = _setter.GetDocument().Project().Identity().GetPassword();
					}
				}
			}

			//Create target data
			if (TryOpenProject(MainWindow, _sampleCode, Data, out _param))
			{
				//Check referred child form.
				foreach (Form _form in MainWindow.MdiChildren)
				{
					_dataForm = _form as ChildDocument;
					//Used the first checked data form with specified name, and update the target data.
					if (_dataForm != null && _dataForm.GetFileName() == fileName &&
						_dataForm.GetDocument().Project().Identity().GetBackend().ModelCode == _param.Project().Identity().GetBackend().ModelCode && 
						_dataForm.GetDocument().Project().Identity().GetVersion().Equals(_param.Project().Identity().GetVersion()))
					{
						if (_dataForm.GetDocument().Project().TryApply(_param.Project()))
						{
							_dataForm.GetDocument().Project().Identity().SetPassword(_param.Project().Identity().GetPassword());
							_dataForm.Select();
							_dataForm.SetPresenter();
							return true;
						}
						else
						{
							ConsoleLog.bfl(ResourceStringLoader.LookupString(-833889116));
							return false;
						}
					}
				}
				// A freshly loaded document must pass TryApply with no base before its window
				// opens.
				if (_param.Project().TryApply(null))
				{
					OpenProjectWindow(MainWindow, _param, fileName);
					return true;
				}
				else
				{
					ConsoleLog.bfl(ResourceStringLoader.LookupString(-833889126));
					return false;
				}
			}
		}
		ConsoleLog.bfl(ResourceStringLoader.LookupString(-833889029));
		return false;
	}

	private static void SaveProjectFile(Form MainWindow, byte[] Data, string fileName)
	{
		try
		{
			File.WriteAllBytes(fileName, Data);
		}
		catch
		{
			ErrorReporter.arg(MainWindow, DeviceFinder.cdy(5639));
		}
	}
}
