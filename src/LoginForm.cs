/*
 * Runs a password dialog that talks to a radio over a serial link in two modes: PASSWORD writes
 * the open document to a matching radio, and SETPASSWORD reads the radio's settings into a new
 * ConfigDocument. OkButton_Click captures the password and starts a BackgroundWorker, whose DoWork
 * opens the link, checks the session and identity, then calls VerifyAndWrite or CreateSession; the
 * completion handler re-enables the controls and acts on the bool result. m_Link and
 * m_bInitialized are shared: a link opened by ReadCounterFromDevice at load is reused by the next
 * worker run, and each release through IsReady clears the flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

public sealed class LoginForm : Form
{
    /// <summary>
    /// Handlers get the ChildDocument built from a successful SETPASSWORD read when a new document
    /// is needed.
    /// </summary>
    public delegate void SessionReadyHandler(ChildDocument _document);

    private ChildDocument m_Document;
    /// <summary>
    /// Link opened by OpenSerialPort; it stays set after release, so FormClosing and the worker's
    /// finally block call IsReady whenever any link was opened.
    /// </summary>
    private IRadioLink m_Link;
    private string m_StatusText;
    private string m_PasswordPrompt;
    private System.ComponentModel.BackgroundWorker m_BackgroundWorker;
    /// <summary>
    /// Handlers added through AddSessionReadyHandler; the completion handler calls it when a new
    /// document is created.
    /// </summary>
    private SessionReadyHandler m_StartUp;
    /// <summary>
    /// Set by CreateSession when the completion handler should build a new ChildDocument instead of
    /// updating m_Document.
    /// </summary>
    private bool m_bCreateNew;
    /// <summary>
    /// Config filled from the radio, by CreateSession in the worker or by ReadCounterFromDevice;
    /// the completion handler turns it into, or applies it to, a document.
    /// </summary>
    private ConfigDocument m_Config;
    private List<string> m_CommandList;
    /// <summary>
    /// True while a link opened by ReadCounterFromDevice is still held, so the next worker run
    /// skips OpenSerialPort and reuses m_Link.
    /// </summary>
    private bool m_bInitialized;
    private CounterPanel m_CounterPanel;
    private string m_Password;
    private int m_CounterBackup;
    private ConnectionMode m_ProgramType;
    private bool m_bForceNewSession;

    public LoginForm()
        : base()
    {
        InitializeComponent();
        // The counter panel is not created by InitializeComponent, so it is made here and put in
        // column 1 of row 2, beside OK and Cancel.
        m_CounterPanel = new CounterPanel();
        this.tableLayoutPanel.Controls.Add(m_CounterPanel, 1, 2);
    }

    public ConnectionMode Mode
    {
        get { return m_ProgramType; }
        set { m_ProgramType = value; }
    }

    /// <summary>
    /// One-shot flag: CreateSession clears it after it forces a new document.
    /// </summary>
    public bool ForceNewSession
    {
        get { return m_bForceNewSession; }
        set { m_bForceNewSession = value; }
    }

    public void AddSessionReadyHandler(SessionReadyHandler _StartUp)
    {
        this.m_StartUp += _StartUp;
    }

    public void RemoveSessionReadyHandler(SessionReadyHandler _StartUp)
    {
        this.m_StartUp -= _StartUp;
    }

    private void PasswordDlgLoad(object sender, EventArgs e)
    {
        try
        {
            this.m_CommandList = new List<string>();

            // UiReInit runs before BindActiveDocument, which may close the dialog when there is no
            // MainForm owner or, in PASSWORD mode, no active ChildDocument.
            ApplyFont();
            UiReInit();
            BindActiveDocument();

            // 生成 BackgroundWorker 类的新实例.
            m_BackgroundWorker = new BackgroundWorker();
            // 设置可以进行反馈
            m_BackgroundWorker.WorkerReportsProgress = true;

            // 进行实际工作
            m_BackgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorkerDoWork);

            m_BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerRunWorkerCompleted);

            // In PASSWORD mode the counter is read synchronously before the dialog shows; that
            // read leaves the link open for the first worker run.
            if (Mode == ConnectionMode.PASSWORD)
            {
                ReadCounterFromDevice();
            }
        }
        catch (Exception _x)
        {
            MessageBox.Show(_x.ToString());
        }
    }

    /// <summary>
    /// Applies the shared default font only when it differs from the form's; any failure is
    /// swallowed and the designer font stays.
    /// </summary>
    private void ApplyFont()
    {
        try
        {
            Font _font = FontHelper.DefaultFont();
            if (_font != this.Font)
            {
                FontHelper.ApplyDefaultFont(this.Controls);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// The owner must be a MainForm, and its active MDI child becomes m_Document. Only PASSWORD
    /// mode requires one and binds the counter panel to it; SETPASSWORD may go on with none, which
    /// CreateSession later treats as a reason to create a new document.
    /// </summary>
    private void BindActiveDocument()
    {
        // 取得父窗体
        MainForm _parent = this.Owner as MainForm;
        if (_parent == null)
        {
            this.Close();
            return;
        }
        PasswordTextBox.Text = string.Empty;
        m_Document = _parent.ActiveMdiChild as ChildDocument;
        if (this.Mode != ConnectionMode.PASSWORD)
        {
            return;
        }
        if (m_Document == null)
        {
            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5648));
            Close();
            return;
        }
        m_CounterPanel.Bind(m_Document.GetDocument());
    }

    /// <summary>
    /// Closing is refused with a beep while the worker runs; the link is then left to the worker.
    /// </summary>
    private void PasswordDlgFormClosing(object sender, FormClosingEventArgs e)
    {
        // 如果后台线程忙
        if (m_BackgroundWorker != null && m_BackgroundWorker.IsBusy)
        {
            // 响一声
            Console.Beep();

            // 不让关闭窗口
            e.Cancel = true;
        }

        if (this.Mode == ConnectionMode.PASSWORD && m_CounterBackup != 0)
        {
            this.m_Document.GetDocument().Project().Identity().SetCounter(m_CounterBackup);
        }

        // Releases any link still held, such as one left open by ReadCounterFromDevice when OK was
        // never pressed.
        if (m_Link != null && !e.Cancel)
        {
            m_Link.IsReady();
            m_bInitialized = false;
        }
    }

    /// <summary>
    /// Marshals itself onto the UI thread through Invoke, and does nothing before the window handle
    /// exists. The title depends on Mode, and any other mode closes the dialog; all texts come from
    /// DeviceFinder.GetText by number.
    /// </summary>
    private void UiReInit()
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(UiReInit));
            return;
        }

        if (IsHandleCreated)
        {
            SuspendLayout();

            switch (Mode)
            {
                case ConnectionMode.PASSWORD:
                    Text = DeviceFinder.GetText(4864);
                    m_CounterPanel.SetVisibility(false);
                    break;
                case ConnectionMode.SETPASSWORD:
                    Text = DeviceFinder.GetText(4865);
                    m_CounterPanel.Visible = false;
                    break;
                default:
                    Close();
                    break;
            }

            if (Settings.Default.Compatible)
            {
                Text += String.Format(" - [{0}]", DeviceFinder.GetText(542));
            }

            PasswordLabel.Text = DeviceFinder.GetText(4866);
            m_StatusText = DeviceFinder.GetText(4867);
            m_PasswordPrompt = DeviceFinder.GetText(4868);
            OkButton.Text = DeviceFinder.GetText(5120);
            CancelBtn.Text = DeviceFinder.GetText(5121);

            ResumeLayout(false);
            PerformLayout();
        }
    }

    private void OkButton_Click(object sender, System.EventArgs e)
    {
        // In PASSWORD mode the description for the document's identity is taken from the counter
        // panel before anything is sent.
        if (Mode == ConnectionMode.PASSWORD)
        {
            // Retries the device read when the load-time read left the value empty.
            if (string.IsNullOrEmpty(m_CounterPanel.GetValueText()))
            {
                ReadCounterFromDevice();
            }
            // With override on, the value comes from the selected item in file mode or from the
            // typed text otherwise, and an empty value stops here with a message.
            if (m_CounterPanel.IsOverrideEnabled())
            {
                if (m_CounterPanel.GetFileMode())
                {
                    if (string.IsNullOrEmpty(m_CounterPanel.GetSelectedValue()))
                    {
                        ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5710));
                        return;
                    }
                    m_Document.GetDocument().Project().Identity().SetDescription(m_CounterPanel.GetSelectedValue());
                }
                else
                {
                    if (string.IsNullOrEmpty(m_CounterPanel.GetValueText()))
                    {
                        ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5710));
                        return;
                    }
                    m_Document.GetDocument().Project().Identity().SetDescription(m_CounterPanel.GetValueText());
                }
            }
            else
            {
                m_Document.GetDocument().Project().Identity().SetDescription(m_CounterPanel.GetValueText());
            }
        }
        // OK stays disabled while the worker runs, so a click or Enter through AcceptButton does
        // nothing then.
        if (OkButton.Enabled)
        {
            if (LicenseValidator.CheckLicense())
            {
                if (CodeplugProtocol.IsPortNameSet())
                {
                    if (m_BackgroundWorker != null && !m_BackgroundWorker.IsBusy)
                    {
                        ConsoleLog.WriteSeparator();
                        ConsoleLog.WriteTime();
                        Cursor = Cursors.WaitCursor;
                        PasswordTextBox.Enabled = false;
                        CancelBtn.Enabled = false;
                        OkButton.Enabled = false;
                        this.ProgressBar.Style = ProgressBarStyle.Marquee;
                        // The worker reads m_Password, not the text box, so the value is copied
                        // here before it starts.
                        m_Password = PasswordTextBox.Text;
                        m_BackgroundWorker.RunWorkerAsync();
                        return;
                    }
                    // Each refusal shows its message and re-enables both buttons; the text box and
                    // cursor were not changed on these paths.
                    ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5657));
                    CancelBtn.Enabled = true;
                    OkButton.Enabled = true;
                    return;
                }
                ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5659));
                CancelBtn.Enabled = true;
                OkButton.Enabled = true;
                return;
            }
            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5662));
            CancelBtn.Enabled = true;
            OkButton.Enabled = true;
        }
    }

    private void CancelBtn_Click(object sender, System.EventArgs e)
    {
        // 窗口关闭
        Close();
    }

    private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
    {
        DeviceIdentity _identity = null;
        // Result starts false, so each exit without success, including the early return and the
        // catch, hands false to the completion handler, which casts it to bool.
        e.Result = false;
        try
        {
            // A link still held from ReadCounterFromDevice is reused; otherwise a new one is
            // opened into m_Link.
            if (m_bInitialized || CodeplugProtocol.OpenSerialPort(out m_Link))
            {
                if (LicenseValidator.CheckFormAccess(this, m_Link))
                {
                    CodeplugProtocol.SetEncryptionKey(m_Password);

                    // PASSWORD mode uses the write session check and SETPASSWORD the read session check.
                    if ((Mode == ConnectionMode.PASSWORD && CodeplugProtocol.CheckWriteSession(m_Link))
                        || (Mode == ConnectionMode.SETPASSWORD && CodeplugProtocol.CheckReadSession(m_Link)))
                    {
                        // A null identity only shows a message; Result stays false.
                        _identity = CodeplugProtocol.ReadIdentity(m_Link);
                        if (_identity == null)
                        {
                            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5638));
                        }
                        else if (!ModelCatalog.ContainsCode(_identity.GetBackend().ModelCode))
                        {
                            // An unknown model code sends the abort command before the message;
                            // the return still runs the finally block.
                            CodeplugProtocol.SendAbortCommand(m_Link);
                            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5668));
                            return;
                        }
                        else if (Mode == ConnectionMode.SETPASSWORD)
                        {
                            e.Result = CreateSession(_identity);
                        }
                        else if (Mode == ConnectionMode.PASSWORD)
                        {
                            // PASSWORD mode writes only when the radio's product name equals the
                            // one in the bound document's identity; otherwise it sends abort.
                            if (_identity.GetBackend().ProductName == m_Document.GetDocument().Project().Identity().GetBackend().ProductName)
                            {
                                e.Result = VerifyAndWrite(_identity);
                            }
                            else
                            {
                                CodeplugProtocol.SendAbortCommand(m_Link);
                                ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5668));
                            }
                        }
                    }
                    else
                    {
                        ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5637));
                    }
                }
            }
            else
            {
                ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5659));
            }
        }
        catch
        {
            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5673), DeviceFinder.GetText(5674));
        }
        finally
        {
            // Releases the link and clears m_bInitialized, so the next OK opens the port afresh.
            if (m_Link != null)
            {
                m_Link.IsReady();
                m_bInitialized = false;
            }
        }
    }

    /// <summary>
    /// Writes every section only when the value from GetFallbackRange() in the document equals the
    /// radio's; on a mismatch it sends abort and returns false.
    /// </summary>
    private bool VerifyAndWrite(DeviceIdentity _identity)
    {
        try
        {
            if (m_Document.GetDocument().Project().Identity().GetFallbackRange().Equals(_identity.GetFallbackRange()))
            {
                if (!CodeplugProtocol.WriteAllSections(this, m_Document.GetDocument(), _identity, m_Link, false))
                {
                    ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5633));
                }
                else
                {
                    return true;
                }
            }
            else
            {
                CodeplugProtocol.SendAbortCommand(m_Link);
                ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5665));
            }
        }
        catch (Exception _x)
        {
            ErrorReporter.ShowMessage(this, string.Concat(_x.ToString(), DeviceFinder.GetText(5673)), DeviceFinder.GetText(5675));
        }
        return false;
    }

    /// <summary>
    /// Checks the radio's band, decides whether a new document is needed, builds a fresh config and
    /// save options from the radio's identity, then reads the serial number and the device
    /// settings; it returns true only when ReadDeviceSettings does.
    /// </summary>
    private bool CreateSession(DeviceIdentity _identity)
    {
        try
        {
            ModelDescriptor _model = _identity.GetBackend();
            // The model must support the radio's lower-to-upper range, else abort is sent and
            // false returned.
            if (!_model.HasBand(_identity.GetRange().Lower(), _identity.GetRange().Upper()))
            {
                CodeplugProtocol.SendAbortCommand(m_Link);
                ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5665));
                return false;
            }

            // A new document is needed when none is bound, when ForceNewSession is set, or when
            // the product names differ.
            if (m_Document == null)
            {
                m_bCreateNew = true;
            }
            else if (ForceNewSession || _identity.GetBackend().ProductName != m_Document.GetDocument().Project().Identity().GetBackend().ProductName)
            {
                m_bCreateNew = true;
                ForceNewSession = false;
            }

            m_Config = ConfigDocument.Create(_model, _identity.GetRange(), true);
            SaveOptions _options = m_Config.Project().CreateSaveOptions(_identity.GetRange());
            // For the three known bands the identity in the options is replaced by the matching
            // ModelCatalog group, with its name and range.
            if (m_Config.Project().Identity().GetRange().Equals(ProductKinds.Band400To480()))
            {
                _options.Identity().SetName(ModelCatalog.GetFirstGroup().ProductName);
                _options.SetIdentity(new DeviceIdentity(ModelCatalog.GetFirstGroup()));
                _options.Identity().SetRange(ProductKinds.Band400To480());
            }
            else if (m_Config.Project().Identity().GetRange().Equals(ProductKinds.Band450To520()))
            {
                _options.Identity().SetName(ModelCatalog.GetSecondGroup().ProductName);
                _options.SetIdentity(new DeviceIdentity(ModelCatalog.GetSecondGroup()));
                _options.Identity().SetRange(ProductKinds.Band450To520());
            }
            else if (m_Config.Project().Identity().GetRange().Equals(ProductKinds.Band350To400()))
            {
                _options.Identity().SetName(ModelCatalog.GetThirdGroup().ProductName);
                _options.SetIdentity(new DeviceIdentity(ModelCatalog.GetThirdGroup()));
                _options.Identity().SetRange(ProductKinds.Band350To400());
            }

            // Set after the band branches, so fallback range, password and range come from the
            // radio and the captured password even when the identity was replaced above.
            _options.Identity().SetFallbackRange(_identity.GetFallbackRange());
            _options.Identity().SetPassword(m_Password);
            _options.Identity().SetRange(_identity.GetRange());

            string _serial;
            // Without a serial number nothing is read and false is returned after the message.
            if (CodeplugProtocol.TryReadSerialNumber(m_Link, out _serial, true))
            {
                _options.Identity().SetSerial(_serial);
                return CodeplugProtocol.ReadDeviceSettings(this, m_Config, _options, m_Link);
            }
            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5667));
        }
        catch
        {
            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5673), DeviceFinder.GetText(5676));
        }
        return false;
    }

    /// <summary>
    /// Reads the radio's settings on the calling thread and shows the identity description in the
    /// counter panel. It sets m_bInitialized and does not release the link, leaving that to the
    /// next worker run or the closing handler.
    /// </summary>
    private bool ReadCounterFromDevice()
    {
        DeviceIdentity _identity = null;
        try
        {
            if (m_bInitialized || CodeplugProtocol.OpenSerialPort(out m_Link))
            {
                m_bInitialized = true;
                if (LicenseValidator.CheckFormAccess(this, m_Link))
                {
                    // The key comes from the text box as it is now, not from m_Password; at load
                    // BindActiveDocument has just cleared it.
                    CodeplugProtocol.SetEncryptionKey(PasswordTextBox.Text);
                    if (CodeplugProtocol.CheckReadSession(m_Link))
                    {
                        _identity = CodeplugProtocol.ReadIdentity(m_Link);
                        // The model is looked up by the radio's code, and a new m_Config replaces
                        // any earlier one.
                        ModelDescriptor _model = ModelCatalog.FindByCode(_identity.GetBackend().ModelCode);
                        m_Config = ConfigDocument.Create(_model, _identity.GetRange(), true);
                        SaveOptions _options = m_Config.Project().CreateSaveOptions(_identity.GetRange());
                        string _serial;
                        if (CodeplugProtocol.TryReadSerialNumber(m_Link, out _serial, true))
                        {
                            _options.Identity().SetSerial(_serial);
                            if (CodeplugProtocol.ReadDeviceSettingsOnce(this, m_Config, _options, m_Link))
                            {
                                m_CounterPanel.SetValueText(_options.Identity().GetDescription());
                            }
                        }
                        else
                        {
                            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5667));
                        }
                    }
                }
            }
        }
        catch
        {
            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5673), DeviceFinder.GetText(5676));
        }
        // Always returns false; both callers ignore the value and use the panel's text instead.
        return false;
    }

    private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Undoes each change OK made before starting the worker, whatever the result.
        PasswordTextBox.Enabled = true;
        CancelBtn.Enabled = true;
        OkButton.Enabled = true;
        Cursor = Cursors.Default;
        this.ProgressBar.Style = ProgressBarStyle.Blocks;

        if (Mode == ConnectionMode.PASSWORD)
        {
            // A successful PASSWORD write bumps the counter and keeps the dialog open.
            if ((bool)e.Result == true)
            {
                m_CounterPanel.Increment();
                return;
            }
        }
        else
        {
            // A successful SETPASSWORD read either becomes a new ChildDocument passed to the
            // handlers or is applied to the existing document with TryApply, then the dialog
            // closes; a failure leaves it open.
            if ((bool)e.Result == true)
            {
                if (m_bCreateNew)
                {
                    m_Document = new ChildDocument(m_Config);
                    this.m_StartUp(m_Document);
                }
                else
                {
                    m_Document.GetDocument().Project().TryApply(m_Config.Project());
                }

                Close();
            }
        }
    }

    protected override void Dispose(bool _disposing)
    {
        if (_disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(_disposing);
    }

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.Label PasswordLabel;
    private PasswordBox PasswordTextBox;
    private System.Windows.Forms.Button OkButton;
    private System.Windows.Forms.Button CancelBtn;
    private System.Windows.Forms.ProgressBar ProgressBar;

	/// <summary>
	/// Builds a five-column table with fixed 20-pixel edge columns: label and numeric password box
	/// of up to 8 characters on row 1, OK and Cancel on row 2, and a full-width progress bar docked
	/// at the bottom of row 3. Cancel is the form's CancelButton with DialogResult Cancel, so
	/// Escape also goes through FormClosing.
	/// </summary>
	private void InitializeComponent()
	{
		tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		ProgressBar = new System.Windows.Forms.ProgressBar();
		PasswordTextBox = new PasswordBox();
		PasswordLabel = new System.Windows.Forms.Label();
		OkButton = new System.Windows.Forms.Button();
		CancelBtn = new System.Windows.Forms.Button();
		tableLayoutPanel.SuspendLayout();
		SuspendLayout();
		// 
		// tableLayoutPanel
		// 
		this.tableLayoutPanel.AutoSize = true;
		this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.tableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.tableLayoutPanel.ColumnCount = 5;
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.tableLayoutPanel.Controls.Add(this.ProgressBar, 0, 3);
		this.tableLayoutPanel.Controls.Add(this.PasswordTextBox, 3, 1);
		this.tableLayoutPanel.Controls.Add(this.PasswordLabel, 2, 1);
		this.tableLayoutPanel.Controls.Add(this.OkButton, 2, 2);
		this.tableLayoutPanel.Controls.Add(this.CancelBtn, 3, 2);
		this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
		this.tableLayoutPanel.Name = "tableLayoutPanel";
		this.tableLayoutPanel.RowCount = 4;
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.tableLayoutPanel.Size = new System.Drawing.Size(519, 191);
		this.tableLayoutPanel.TabIndex = 0;
		// 
		// ProgressBar
		// 
		this.tableLayoutPanel.SetColumnSpan(this.ProgressBar, 5);
		this.ProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.ProgressBar.Location = new System.Drawing.Point(3, 165);
		this.ProgressBar.Name = "ProgressBar";
		this.ProgressBar.Size = new System.Drawing.Size(513, 23);
		this.ProgressBar.TabIndex = 1;
		// 
		// PasswordTextBox
		// 
		this.PasswordTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.PasswordTextBox.Location = new System.Drawing.Point(396, 23);
		this.PasswordTextBox.MaxLength = 8;
		this.PasswordTextBox.Name = "PasswordTextBox";
		this.PasswordTextBox.PasswordFixedLength = false;
		this.PasswordTextBox.PasswordType = PasswordTypes.Numeric;
		this.PasswordTextBox.ShortcutsEnabled = false;
		this.PasswordTextBox.Size = new System.Drawing.Size(100, 21);
		this.PasswordTextBox.TabIndex = 0;
		this.PasswordTextBox.UseSystemPasswordChar = true;
		// 
		// PasswordLabel
		// 
		this.PasswordLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.PasswordLabel.AutoSize = true;
		this.PasswordLabel.Location = new System.Drawing.Point(331, 27);
		this.PasswordLabel.Name = "PasswordLabel";
		this.PasswordLabel.Size = new System.Drawing.Size(59, 12);
		this.PasswordLabel.TabIndex = 0;
		this.PasswordLabel.Text = "Password:";
		// 
		// OkButton
		// 
		this.OkButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.OkButton.Location = new System.Drawing.Point(315, 50);
		this.OkButton.Name = "OkButton";
		this.OkButton.Size = new System.Drawing.Size(75, 23);
		this.OkButton.TabIndex = 1;
		this.OkButton.Text = "OK";
		this.OkButton.UseVisualStyleBackColor = true;
		this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
		// 
		// CancelBtn
		// 
		this.CancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.CancelBtn.Location = new System.Drawing.Point(421, 50);
		this.CancelBtn.Name = "CancelButton";
		this.CancelBtn.Size = new System.Drawing.Size(75, 23);
		this.CancelBtn.TabIndex = 2;
		this.CancelBtn.Text = "Cancel";
		this.CancelBtn.UseVisualStyleBackColor = true;
		this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
		// 
		// LoginForm
		// 
		this.AcceptButton = this.OkButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoSize = true;
		this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.CancelButton = this.CancelBtn;
		this.ClientSize = new System.Drawing.Size(519, 191);
		this.Controls.Add(this.tableLayoutPanel);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "PasswordDlg";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "ConfigDlg";
		this.Load += new System.EventHandler(this.PasswordDlgLoad);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PasswordDlgFormClosing);
		tableLayoutPanel.ResumeLayout(false);
		tableLayoutPanel.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
