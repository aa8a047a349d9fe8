
/*
 * Edits the fields of one channel entry in a WinForms panel whose visible rows depend on the
 * signal kind (digital, analog, or one of two mixed kinds) and on the matching rule set from the
 * project. On Load, localize fills captions, fixed list items and the "none" placeholder items,
 * and updateDisplay shows or hides each row from the rule flags. SetSettings stores the channel
 * and displaySettings copies its values into the controls; when the panel is validated,
 * saveSettings writes the controls back into the same channel object. Changing the mode combo
 * swaps the active rule set, redraws the rows, reloads the kind-specific values and raises the
 * settings-changed event. The display methods depend on the placeholders and list items created by
 * localize, and on the cached frequencies, which the frequency and offset handlers also write
 * straight into the channel.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

#pragma warning disable

/// <summary>
/// Each Get/Set pair on the channel is used by a display method and its matching save method,
/// guarded by the same rule flag, so a field is read and written only for kinds whose rules expose
/// it.
/// </summary>
public sealed class SignalConfigPanel : UserControl
{
    /// <summary>
    /// Backing delegate for the settings-changed notification, changed without locks by
    /// AddSettingsChanged and RemoveSettingsChanged and raised by onSettingsChanged.
    /// </summary>
    private EventHandler<SettingsChangedArgs> settingsChanged;
    /// <summary>
    /// True when the backend product name equals the third model group's product name; it limits
    /// the mode list to two entries, hides the comboBox12 row and the tone rows, and fixes the
    /// analog timeout at 15.
    /// </summary>
    private bool isSRCDevice;
    private ConfigDocument configDocument;
    /// <summary>
    /// The rule set used for the shared rows: digitalRules, analogRules or mixedRules, chosen in
    /// the constructor and replaced by modeComboBox_SelectedIndexChanged.
    /// </summary>
    private FieldRules activeRules;
    private DefaultFeatures digitalRules;
    private FeatureFlagsBase analogRules;
    private MixedRules mixedRules;
    /// <summary>
    /// The channel being edited. It is null until SetSettings is called, and saveSettings does
    /// nothing while it is null; display, save and several handlers change it in place.
    /// </summary>
    private ChannelEntry settings;
    /// <summary>
    /// Placeholder entries that localize builds with the type's NoneId and the localized "none"
    /// text. Each is put first in its list, so an id that is not in the project falls back to index
    /// 0 and is saved again as NoneId.
    /// </summary>
    private DeviceProfile noneScanList;
    private CurveItem noneReceiveGroup;
    private AnalogAddressEntry noneDigitalAddress;
    private CatalogItem noneMdcItem;
    private NamedEntry noneRedAlert;
    /// <summary>
    /// Lists reused as combo data sources. Each display call clears and refills them instead of
    /// creating new ones.
    /// </summary>
    private List<DeviceProfile> scanLists;
    private List<CurveItem> receiveGroups;
    private List<AnalogAddressEntry> digitalAddresses;
    private List<CatalogItem> mdcItems;
    private List<CatalogItem> secondMdcItems;
    private List<NamedEntry> redAlerts;
    private List<OptionItem> options;
    /// <summary>
    /// Working copies of the two frequencies. The display methods, the frequency Validating handler
    /// and the offset button set them; saveCommonSettings writes these fields rather than the text
    /// boxes.
    /// </summary>
    private decimal firstFrequency;
    private decimal secondFrequency;
    /// <summary>
    /// Key/value items behind comboBox7. fillCodeEntries rebuilds them, and the key, not the
    /// position, is what gets saved.
    /// </summary>
    private List<KeyValueEntry> codeEntries;
    /// <summary>
    /// Whether the second tone text last allowed a tone type. applyCheckBox5 uses it to restore
    /// secondToneTypeComboBox.
    /// </summary>
    private bool secondToneTypeEnabled;
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Label titleLabel;
    private Label scanListLabel;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Button applyOffsetButton;
    private Label firstFrequencyLabel;
    private Label secondFrequencyLabel;
    private Label label8;
    private Label receiveGroupLabel;
    private Label label10;
    private Label digitalAddressLabel;
    private Label redAlertLabel;
    private Label label13;
    private Label timeoutLabel;
    private Label label15;
    private Label label16;
    private ComboBox comboBox1;
    private ComboBox receiveGroupComboBox;
    private CheckBox checkBox1;
    private CheckBox checkBox2;
    private CheckBox checkBox3;
    private ComboBox comboBox3;
    private ComboBox digitalAddressComboBox;
    private ComboBox redAlertComboBox;
    private ComboBox comboBox6;
    private ComboBox comboBox7;
    private ComboBox scanListComboBox;
    private ComboBox comboBox9;
    private CheckBox checkBox4;
    private CheckBox checkBox5;
    private CheckBox checkBox6;
    private Label offsetLabel;
    private TextBox firstFrequencyTextBox;
    private TextBox secondFrequencyTextBox;
    private ExNumericUpDown numericUpDown1;
    private ExNumericUpDown timeoutUpDown;
    private ExNumericUpDown numericUpDown3;
    private Label label18;
    private ComboBox comboBox10;
    private TextBox offsetTextBox;
    private CheckBox checkBox7;
    private CheckBox checkBox8;
    private Label label19;
    private Label label20;
    private ComboBox comboBox11;
    private ComboBox comboBox12;
    private Label firstToneLabel;
    private ComboBox firstToneComboBox;
    private Label mdcLabel;
    private ComboBox mdcComboBox;
    private Label secondToneLabel;
    private ComboBox secondToneComboBox;
    private Label secondMdcLabel;
    private ComboBox secondMdcComboBox;
    private Label label25;
    private ComboBox comboBox17;
    private CheckBox checkBox9;
    private Label label26;
    private CheckBox checkBox10;
    private ComboBox comboBox18;
    private CheckBox checkBox11;
    private CheckBox checkBox12;
    private ExNumericUpDown numericUpDown4;
    private CheckBox checkBox13;
    private CheckBox checkBox14;
    private Label label27;
    private ComboBox comboBox19;
    private Label label28;
    private ComboBox comboBox20;
    private Label modeLabel;
    private ComboBox modeComboBox;
    private Label firstToneTypeLabel;
    private Label secondToneTypeLabel;
    private ComboBox firstToneTypeComboBox;
    private ComboBox secondToneTypeComboBox;
    private CheckBox checkBox15;
    private CheckBox checkBox16;
    private Label label32;
    private Label label33;
    private Label label34;
    private ComboBox comboBox24;
    private ComboBox comboBox25;
    private ComboBox comboBox26;
    private Label label35;
    private ComboBox comboBox27;
    private CheckBox checkBox17;
    /// <summary>
    /// Current signal kind. It changes with the mode combo and selects which display and save
    /// branch runs.
    /// </summary>
    private SignalTypes signalType;

    // Methods
    internal SignalConfigPanel(SignalTypes kind, ref ConfigDocument document)
    {
        // The lists are created first because the display methods clear and refill them and never
        // create them.
        scanLists = new List<DeviceProfile>();
        receiveGroups = new List<CurveItem>();
        digitalAddresses = new List<AnalogAddressEntry>();
        mdcItems = new List<CatalogItem>();
        secondMdcItems = new List<CatalogItem>();
        redAlerts = new List<NamedEntry>();
        options = new List<OptionItem>();
        codeEntries = new List<KeyValueEntry>();
        configDocument = document;
        setSignalType(kind);

        // All three rule sets are fetched whatever the starting kind, because the mode combo can
        // switch to any of them later.
        mixedRules = document.Project().GetMixedRules();
        digitalRules = document.Project().GetDigitalRules();
        analogRules = document.Project().GetAnalogRules();
        // Digital and Analog each get their own rules. Both mixed kinds, and any other value,
        // share mixedRules.
        if (getSignalType() == SignalTypes.Digital)
        {
            activeRules = digitalRules;
        }
        else if (getSignalType() == SignalTypes.Analog)
        {
            activeRules = analogRules;
        }
        else
        {
            activeRules = mixedRules;
        }
        // Computed before InitializeComponent and before Load, so localize and the visibility
        // methods can read it.
        isSRCDevice = document.Project().Identity().GetBackend().ProductName == ModelCatalog.GetThirdGroup().ProductName;
        InitializeComponent();
    }

    /// <summary>
    /// Lock-free add: combine the handler with the delegate just read, publish the result only if
    /// the field still holds that delegate, and otherwise retry with the newer value, so concurrent
    /// adds are not lost.
    /// </summary>
    public void AddSettingsChanged(EventHandler<SettingsChangedArgs> value)
    {
        EventHandler<SettingsChangedArgs> eventHandler = settingsChanged;
        EventHandler<SettingsChangedArgs> handler;
        do
        {
            handler = eventHandler;
            eventHandler = System.Threading.Interlocked.CompareExchange(ref settingsChanged, (EventHandler<SettingsChangedArgs>)Delegate.Combine(handler, value), handler);
        } while (eventHandler != handler);
    }

    /// <summary>
    /// Same compare-and-retry loop as AddSettingsChanged, using Delegate.Remove. Removing a handler
    /// that is not subscribed leaves the delegate unchanged.
    /// </summary>
    public void RemoveSettingsChanged(EventHandler<SettingsChangedArgs> value)
    {
        EventHandler<SettingsChangedArgs> eventHandler = settingsChanged;
        EventHandler<SettingsChangedArgs> handler;
        do
        {
            handler = eventHandler;
            eventHandler = System.Threading.Interlocked.CompareExchange(ref settingsChanged, (EventHandler<SettingsChangedArgs>)Delegate.Remove(handler, value), handler);
        } while (eventHandler != handler);
    }

    private Dimensions getDimensions()
    {
        // With any part of the document chain missing, a default range from Dimensions.Default is used,
        // so the clamping code never dereferences null.
        if (configDocument == null || configDocument.Project() == null || configDocument.Project().Identity() == null)
        {
            return Dimensions.Default();
        }
        // The range is fetched again on each call. clampFrequency and offsetTextBox_Validating
        // call this several times per check, so they always see the project's current bounds.
        return configDocument.Project().Identity().GetFallbackRange();
    }

    /// <summary>
    /// Returns the same instance that the display and save methods change, not a copy.
    /// </summary>
    internal ChannelEntry GetSettings()
    {
        return settings;
    }

    /// <summary>
    /// The value is shown at once only if the control's handle exists. displaySettings does nothing
    /// before that, and Load does not show the settings, so a channel set too early stays
    /// undisplayed until SetSettings is called again.
    /// </summary>
    internal void SetSettings(ChannelEntry value)
    {
        settings = value;
        displaySettings();
    }

    private SignalTypes getSignalType()
    {
        return signalType;
    }

    private void setSignalType(SignalTypes value)
    {
        signalType = value;
    }

    /// <summary>
    /// localize adds list items and builds the placeholders before updateDisplay decides which rows
    /// to show.
    /// </summary>
    private void SignalConfigPanel_Load(object sender, EventArgs e)
    {
        localize();
        updateDisplay();
    }

    /// <summary>
    /// Writing back happens only when focus leaves the whole panel and validation succeeds. Edits
    /// still in focus are not saved until then.
    /// </summary>
    private void SignalConfigPanel_Validated(object sender, EventArgs e)
    {
        saveSettings();
    }

    /// <summary>
    /// Sets localized captions and fills the fixed combo items and the placeholder entries. The
    /// items are appended, not replaced.
    /// </summary>
    private void localize()
    {
        object[] items;
        string noneName;
        string displayMember;
        string valueMember;

        // When called from another thread, it calls itself again on the UI thread and returns.
        if (base.InvokeRequired)
        {
            base.Invoke(new MethodInvoker(localize));
            return;
        }
        // Without a handle nothing is localized, and the placeholder fields stay null.
        if (IsHandleCreated)
        {
            // Layout is suspended while many captions change, so the table is laid out only once
            // at the end.
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            offsetLabel.Text = DeviceFinder.GetText(3598);
            applyOffsetButton.Text = DeviceFinder.GetText(3599);
            modeLabel.Text = DeviceFinder.GetText(3663);
            label18.Text = DeviceFinder.GetText(3618);
            scanListLabel.Text = DeviceFinder.GetText(3584);
            checkBox6.Text = DeviceFinder.GetText(3585);
            label2.Text = DeviceFinder.GetText(3587);
            label3.Text = DeviceFinder.GetText(3588);
            label20.Text = DeviceFinder.GetText(3635);
            label19.Text = DeviceFinder.GetText(3638);
            checkBox8.Text = DeviceFinder.GetText(3632);
            checkBox7.Text = DeviceFinder.GetText(3633);
            checkBox4.Text = DeviceFinder.GetText(3589);
            checkBox5.Text = DeviceFinder.GetText(3590);
            checkBox10.Text = DeviceFinder.GetText(3651);
            checkBox12.Text = DeviceFinder.GetText(3642);
            checkBox11.Text = DeviceFinder.GetText(3643);
            checkBox14.Text = DeviceFinder.GetText(3625);
            label27.Text = DeviceFinder.GetText(3626);
            comboBox19.Items.Add(DeviceFinder.GetText(3627));
            comboBox19.Items.Add(DeviceFinder.GetText(3628));
            checkBox17.Text = DeviceFinder.GetText(3657);
            label28.Text = DeviceFinder.GetText(3660);
            comboBox20.Items.Add(DeviceFinder.GetText(3659));
            comboBox20.Items.Add(DeviceFinder.GetText(3661));
            comboBox20.Items.Add(DeviceFinder.GetText(3656));
            checkBox15.Text = DeviceFinder.GetText(3670);
            checkBox16.Text = DeviceFinder.GetText(3671);
            label32.Text = DeviceFinder.GetText(3672);
            label33.Text = DeviceFinder.GetText(3673);
            label34.Text = DeviceFinder.GetText(3674);
            // These fixed list items come from the resource string table. Their position is the
            // value stored in the channel.
            comboBox24.Items.AddRange(new object[]
                {
                ResourceStringLoader.LookupString(-833882127),
                ResourceStringLoader.LookupString(-833882167)
                });
            comboBox25.Items.AddRange(new object[]
                {
                DeviceFinder.GetText(3629),
                ResourceStringLoader.LookupString(-833882127),
                ResourceStringLoader.LookupString(-833882167)
                });
            comboBox26.Items.AddRange(new object[]
                {
                ResourceStringLoader.LookupString(-833885035),
                ResourceStringLoader.LookupString(-833882127),
                ResourceStringLoader.LookupString(-833882167),
                ResourceStringLoader.LookupString(-833882175)
                });
            label35.Text = DeviceFinder.GetText(3676);
            comboBox27.Items.AddRange(new object[]
                {
                DeviceFinder.GetText(3677),
                DeviceFinder.GetText(3678),
                DeviceFinder.GetText(3679)
                });
            label4.Text = DeviceFinder.GetText(3591);
            firstFrequencyLabel.Text = DeviceFinder.GetText(3592);
            firstToneLabel.Text = DeviceFinder.GetText(3640);
            mdcLabel.Text = DeviceFinder.GetText(3645);
            label8.Text = DeviceFinder.GetText(3593);
            receiveGroupLabel.Text = DeviceFinder.GetText(3594);
            label25.Text = DeviceFinder.GetText(3646);
            checkBox1.Text = DeviceFinder.GetText(3595);
            checkBox2.Text = DeviceFinder.GetText(3596);
            checkBox3.Text = DeviceFinder.GetText(3597);
            checkBox9.Text = DeviceFinder.GetText(3650);
            label5.Text = DeviceFinder.GetText(3600);
            secondFrequencyLabel.Text = DeviceFinder.GetText(3601);
            secondToneLabel.Text = DeviceFinder.GetText(3641);
            secondMdcLabel.Text = DeviceFinder.GetText(3645);
            label10.Text = DeviceFinder.GetText(3602);
            digitalAddressLabel.Text = DeviceFinder.GetText(3603);
            redAlertLabel.Text = DeviceFinder.GetText(3604);
            label13.Text = DeviceFinder.GetText(3605);
            timeoutLabel.Text = DeviceFinder.GetText(3606);
            label15.Text = DeviceFinder.GetText(3607);
            label16.Text = DeviceFinder.GetText(3608);
            label26.Text = DeviceFinder.GetText(3634);
            checkBox13.Text = DeviceFinder.GetText(3652);
            // One localized "none" caption is shared by every placeholder entry.
            noneName = DeviceFinder.GetText(3609);
            // These two member names are applied to every data-bound combo, so all bound item
            // types must expose the same display and value properties.
            displayMember = ResourceStringLoader.LookupString(-833885970);
            valueMember = ResourceStringLoader.LookupString(-833885957);
            // SRC devices get only the first two signal modes. The index-to-enum cast in
            // modeComboBox_SelectedIndexChanged therefore never reaches the mixed kinds on them.
            if (isSRCDevice)
            {
                items = new object[]
                {
                DeviceFinder.GetText(1322),
                DeviceFinder.GetText(1323)
                };
            }
            else
            {
                items = new object[]
                {
                DeviceFinder.GetText(1322),
                DeviceFinder.GetText(1323),
                DeviceFinder.GetText(1324),
                DeviceFinder.GetText(1325)
                };
            }
            // The item order must match the SignalTypes order, because the selected index is cast
            // straight to the enum when saving and on mode change.
            modeComboBox.Items.AddRange(items);
            items = new object[]
            {
            DeviceFinder.GetText(3619),
            DeviceFinder.GetText(3620)
            };
            comboBox10.Items.AddRange(items);
            noneScanList = new DeviceProfile();
            noneScanList.ID = DeviceProfile.NoneId();
            noneScanList.Name = noneName;
            scanListComboBox.DisplayMember = displayMember;
            scanListComboBox.ValueMember = valueMember;
            // comboBox12 is filled only when one of the two analog flags holds: ten digit
            // characters for one flag, two localized texts otherwise. If neither holds, it stays
            // empty.
            if (analogRules.__n0776d2ad9d16bd79f0bbb75c() || analogRules.__n391dbf44a8c62c62666d545d())
            {
                if (analogRules.__n391dbf44a8c62c62666d545d())
                {
                    items = new object[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
                }
                else
                {
                    items = new object[]
                    {
                    DeviceFinder.GetText(3636),
                    DeviceFinder.GetText(3637)
                    };
                }
                comboBox12.Items.AddRange(items);
            }
            items = new object[]
            {
            DeviceFinder.GetText(3609),
            DeviceFinder.GetText(3639)
            };
            comboBox11.Items.AddRange(items);
            noneMdcItem = new CatalogItem();
            noneMdcItem.ID = CatalogItem.NoneId();
            noneMdcItem.Name = noneName;
            mdcComboBox.DisplayMember = displayMember;
            mdcComboBox.ValueMember = valueMember;
            secondMdcComboBox.DisplayMember = displayMember;
            secondMdcComboBox.ValueMember = valueMember;
            // The same array is added to both comboBox1 and comboBox3, so both offer the same
            // three choices and store an index into them.
            items = new object[]
            {
            DeviceFinder.GetText(3610),
            DeviceFinder.GetText(3611),
            DeviceFinder.GetText(3612)
            };
            comboBox1.Items.AddRange(items);
            comboBox3.Items.AddRange(items);
            noneReceiveGroup = new CurveItem();
            noneReceiveGroup.ID = CurveItem.NoneId();
            noneReceiveGroup.Name = noneName;
            receiveGroupComboBox.DisplayMember = displayMember;
            receiveGroupComboBox.ValueMember = valueMember;
            items = new object[]
            {
            DeviceFinder.GetText(3647),
            DeviceFinder.GetText(3648),
            DeviceFinder.GetText(3649)
            };
            comboBox17.Items.AddRange(items);
            // The none digital address is built through the document factory, unlike the other
            // placeholders, and then has its ID and name overwritten.
            noneDigitalAddress = configDocument.Project().Signals().NewEntry(SignalTypes.Digital, CallTypes.None);
            noneDigitalAddress.ID = AnalogAddressEntry.NoneId();
            noneDigitalAddress.Name = noneName;
            digitalAddressComboBox.DisplayMember = displayMember;
            digitalAddressComboBox.ValueMember = valueMember;
            noneRedAlert = new NamedEntry();
            noneRedAlert.ID = NamedEntry.NoneId();
            noneRedAlert.Name = noneName;
            redAlertComboBox.DisplayMember = displayMember;
            redAlertComboBox.ValueMember = valueMember;
            // comboBox6 gets a middle entry only when the active rules allow it. The stored value
            // is an index, so the same number can mean different entries depending on which list
            // was built.
            if (activeRules.__na3254bf56f855ef06613cbf4())
            {
                items = new object[]
                {
                DeviceFinder.GetText(3613),
                DeviceFinder.GetText(3644),
                DeviceFinder.GetText(3614)
                };
            }
            else
            {
                items = new object[]
                {
                DeviceFinder.GetText(3613),
                DeviceFinder.GetText(3614)
                };
            }
            comboBox6.Items.AddRange(items);
            comboBox18.DisplayMember = displayMember;
            comboBox18.ValueMember = valueMember;
            firstToneTypeLabel.Text = DeviceFinder.GetText(3664);
            // The first and second tone type lists share their last two entries and differ only in
            // the first caption.
            items = new object[]
            {
            DeviceFinder.GetText(3666),
            DeviceFinder.GetText(3668),
            DeviceFinder.GetText(3669)
            };
            firstToneTypeComboBox.Items.AddRange(items);
            secondToneTypeLabel.Text = DeviceFinder.GetText(3665);
            items = new object[]
            {
            DeviceFinder.GetText(3667),
            DeviceFinder.GetText(3668),
            DeviceFinder.GetText(3669)
            };
            secondToneTypeComboBox.Items.AddRange(items);
            // Layout resumes without an immediate layout pass, and PerformLayout then lays out the
            // table once.
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Rebuilds row visibility for the current kind inside one layout suspension.
    /// </summary>
    private void updateDisplay()
    {
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        updateCommonVisibility();

        // For the digital and analog kinds both methods run. Each ANDs its flags with its own kind
        // test, so the other kind's rows end up hidden. Mixed kinds use only the mixed rules.
        if (getSignalType() == SignalTypes.Analog || getSignalType() == SignalTypes.Digital)
        {
            updateAnalogVisibility();
            updateDigitalVisibility();
        }
        else
        {
            updateMixedVisibility();
        }
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Sets the rows shared by every kind from activeRules, and adjusts the timeout and
    /// numericUpDown3 ranges for the kind and device.
    /// </summary>
    private void updateCommonVisibility()
    {
        modeLabel.Visible = modeComboBox.Visible = activeRules.HasMode();
        scanListLabel.Visible = scanListComboBox.Visible = activeRules.HasScanList();
        checkBox6.Visible = activeRules.__n45fe78d4a7396ee433e4cca1();
        checkBox7.Visible = activeRules.__nb3c32c1f61fba29c99ed44b8();
        checkBox5.Visible = activeRules.__nd3a4b1373d0397a7ad17ad7b();
        // On SRC devices the comboBox12 row is always hidden, and saveCommonSettings stores 0 for
        // it.
        if (isSRCDevice)
        {
            label20.Visible = comboBox12.Visible = false;
        }
        else
        {
            label20.Visible = activeRules.__n391dbf44a8c62c62666d545d();
            comboBox12.Visible = activeRules.__n391dbf44a8c62c62666d545d();
        }

        // checkBox4 visibility is taken from digitalRules for every kind.
        checkBox4.Visible = digitalRules.__n221f13ae1bf848aaac9efa7b();
        firstFrequencyLabel.Visible = firstFrequencyTextBox.Visible = activeRules.HasFirstFrequency();
        label8.Visible = comboBox1.Visible = activeRules.__n37592a7f3cd8cad0d8f9a681();
        secondFrequencyLabel.Visible = secondFrequencyTextBox.Visible = activeRules.HasSecondFrequency();
        label10.Visible = comboBox3.Visible = activeRules.__naced42c1323370cc26bd96cc();
        timeoutLabel.Visible = timeoutUpDown.Visible = activeRules.HasTimeout();
        label15.Visible = numericUpDown3.Visible = activeRules.__n6c51524eebb2fdf0cc74b612();
        if (getSignalType() == SignalTypes.Digital)
        {
            timeoutUpDown.MaximumText = string.Empty;
            // Digital mode caps timeoutUpDown at 495 with no custom text. Non-SRC analog allows
            // 510 and labels the top value, the value that timeoutUpDown_ValueChanged treats as
            // the maximum.
            timeoutUpDown.Maximum = 495M;
            numericUpDown3.Minimum = 0M;
        }
        else if (isSRCDevice)
        {
            // SRC analog fixes timeoutUpDown at 15 and hides it, and raises numericUpDown3's
            // floor to 30.
            timeoutUpDown.Value = 15M;
            timeoutLabel.Visible = timeoutUpDown.Visible = false;
            numericUpDown3.Minimum = 30M;
        }
        else
        {
            timeoutUpDown.MaximumText = DeviceFinder.GetText(3655);
            timeoutUpDown.Maximum = 510M;
            numericUpDown3.Minimum = 0M;
        }
        // comboBox7 binds to KeyValueEntry items through these member names; fillCodeEntries
        // supplies the list.
        comboBox7.DisplayMember = ResourceStringLoader.LookupString(-833882151);
        comboBox7.ValueMember = ResourceStringLoader.LookupString(-833882155);
        label13.Visible = comboBox6.Visible = activeRules.__ne7824179b14939196c124cfb();
    }

    /// <summary>
    /// Each digital row needs both its rule flag and the digital kind, so in analog mode every row
    /// here is hidden.
    /// </summary>
    private void updateDigitalVisibility()
    {
        bool isDigital = getSignalType() == SignalTypes.Digital;
        // The upper bound is recalculated from the stored flag but the value is kept (resetValue
        // false), before the row becomes visible.
        updateNumericUpDown1Maximum(false);
        label2.Visible = numericUpDown1.Visible = digitalRules.__ncced557b51192c1c91857fb9() & isDigital;
        label3.Visible = comboBox9.Visible = digitalRules.IsFeature02Enabled() & isDigital;
        checkBox8.Visible = digitalRules.__nfde702878a1dcc8c32211fbf() & isDigital;
        checkBox14.Visible = digitalRules.__n694e6c0ccae81a70246ece0b() & isDigital;
        label27.Visible = comboBox19.Visible = digitalRules.IsFeature05Enabled() & isDigital;
        checkBox15.Visible = digitalRules.IsFeature06Enabled() & isDigital;
        checkBox16.Visible = digitalRules.IsFeature07Enabled() & isDigital;
        label32.Visible = comboBox24.Visible = digitalRules.IsFeature08Enabled() & isDigital;
        label33.Visible = comboBox25.Visible = digitalRules.IsFeature09Enabled() & isDigital;
        label34.Visible = comboBox26.Visible = digitalRules.IsFeature10Enabled() & isDigital;
        label35.Visible = comboBox27.Visible = digitalRules.IsFeature11Enabled() & isDigital;
        receiveGroupLabel.Visible = receiveGroupComboBox.Visible = digitalRules.HasReceiveGroup() & isDigital;
        checkBox1.Visible = digitalRules.IsFeature13Enabled() & isDigital;
        checkBox2.Visible = digitalRules.IsFeature14Enabled() & isDigital;
        checkBox3.Visible = digitalRules.__n098e46eb4c63b5dabb0aaf20() & isDigital;
        digitalAddressLabel.Visible = digitalAddressComboBox.Visible = digitalRules.HasDigitalAddress() & isDigital;
        redAlertLabel.Visible = redAlertComboBox.Visible = digitalRules.HasRedAlert() & isDigital;
        label26.Visible = comboBox18.Visible = digitalRules.IsFeature18Enabled() & isDigital;
        checkBox13.Visible = digitalRules.__n23fd8ccad8007a563f50bce9() & isDigital;
        label16.Visible = comboBox7.Visible = digitalRules.IsFeature20Enabled() & isDigital;
    }

    /// <summary>
    /// Each row needs both its analog rule flag and the analog kind, which hides all of them in
    /// digital mode.
    /// </summary>
    private void updateAnalogVisibility()
    {
        bool isAnalog = getSignalType() == SignalTypes.Analog;
        label18.Visible = comboBox10.Visible = analogRules.HasFeature02() & isAnalog;
        label19.Visible = comboBox11.Visible = analogRules.__n57bc1938abf15d1e326ddb56() & isAnalog;
        checkBox12.Visible = numericUpDown4.Visible = analogRules.__n6576021d2b93c2d5f868176c() & isAnalog;
        checkBox11.Visible = analogRules.__n6c000e32633b94945f5940e5() & isAnalog;
        checkBox17.Visible = analogRules.__n5a314cd7369e6c866eaff94a() & isAnalog;
        label28.Visible = comboBox20.Visible = analogRules.__ne9419825fe6ac68a50ad1b77() & isAnalog;
        firstToneLabel.Visible = firstToneComboBox.Visible = analogRules.HasTones() & isAnalog;
        mdcLabel.Visible = mdcComboBox.Visible = analogRules.HasMdc() & isAnalog;
        label25.Visible = comboBox17.Visible = analogRules.__n5ccd0bfafd89aecea4c07e06() & isAnalog;
        checkBox9.Visible = analogRules.__nfa8842d87b2233096cd48166() & isAnalog;
        firstToneTypeLabel.Visible = firstToneTypeComboBox.Visible = analogRules.HasTones() & isAnalog;
        secondToneLabel.Visible = secondToneComboBox.Visible = analogRules.HasTones() & isAnalog;
        secondMdcLabel.Visible = secondMdcComboBox.Visible = analogRules.HasSecondMdc() & isAnalog;
        checkBox10.Visible = analogRules.__nf360efffc57781722a305e9e() & isAnalog;
        secondToneTypeLabel.Visible = secondToneTypeComboBox.Visible = analogRules.HasTones() & isAnalog;
        // Tone lists are cleared and refilled whenever the analog rules have tones, even when the
        // boxes are hidden, so repeated calls do not duplicate items.
        if (analogRules.HasTones())
        {
            firstToneComboBox.Items.Clear();
            firstToneComboBox.Items.AddRange(analogRules.GetTextHelper().ToneItems());
            secondToneComboBox.Items.Clear();
            secondToneComboBox.Items.AddRange(analogRules.GetTextHelper().ToneItems());
            // CustomizeEnable allows free text in the tone boxes (DropDown); otherwise they only
            // accept list entries (DropDownList).
            if (analogRules.GetTextHelper().CustomizeEnable)
            {
                firstToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                secondToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                firstToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                secondToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }
    }

    /// <summary>
    /// In the mixed kinds both the digital-style and the analog-style rows come from mixedRules
    /// alone, with no kind test, so they can be visible together.
    /// </summary>
    private void updateMixedVisibility()
    {
        updateNumericUpDown1Maximum(false);
        label2.Visible = numericUpDown1.Visible = mixedRules.__n36a0de0a94a854165e58aea8();
        label3.Visible = comboBox9.Visible = mixedRules.__n93ccdebcab3578f7796c1231();
        checkBox8.Visible = mixedRules.__nfe562f8e5d67f920b6cdf081();
        checkBox14.Visible = mixedRules.__n3ade7c8932162f16f061a94f();
        label27.Visible = comboBox19.Visible = mixedRules.__nf331fefec9ebb5cbfbf39b86();
        checkBox15.Visible = mixedRules.__nd0337ec7fcee34fa4c812b4f();
        checkBox16.Visible = mixedRules.__n1c8d9c174e9d1dbc1c0634df();
        label32.Visible = comboBox24.Visible = mixedRules.__nea45d47a3b146e1ddc3c51c6();
        label33.Visible = comboBox25.Visible = mixedRules.__nc03a02aa228b8118bea4ccc7();
        label34.Visible = comboBox26.Visible = mixedRules.__nd531c25f2e5e576d49d36ec5();
        label35.Visible = comboBox27.Visible = mixedRules.__nacc3a84d2f295ebbac808216();
        receiveGroupLabel.Visible = receiveGroupComboBox.Visible = mixedRules.HasReceiveGroup();
        checkBox1.Visible = mixedRules.__naac7ad46af787daa06032d61();
        checkBox2.Visible = mixedRules.__nad62cc58751db1bf3a8f49f7();
        checkBox3.Visible = mixedRules.__nec9abb86575af9fb41569c45();
        digitalAddressLabel.Visible = digitalAddressComboBox.Visible = mixedRules.HasDigitalAddress();
        redAlertLabel.Visible = redAlertComboBox.Visible = mixedRules.HasRedAlert();
        label26.Visible = comboBox18.Visible = mixedRules.__n7d490061d587f25460d5ba50();
        checkBox13.Visible = mixedRules.__nd1bf43011f4b54f3afa84d5b();
        label16.Visible = comboBox7.Visible = mixedRules.__nd350942135b21d579f579236();
        label18.Visible = comboBox10.Visible = mixedRules.AllowsSetting11();
        label19.Visible = comboBox11.Visible = mixedRules.__n2d8b99d4bcab429eeabeff47();
        checkBox12.Visible = numericUpDown4.Visible = mixedRules.__nd3930a56f824bd59fe4c363f();
        checkBox11.Visible = mixedRules.__ndaf42ee6eb21637e1eaffe37();
        checkBox17.Visible = mixedRules.__ne917a6269819213879baaa33();
        label28.Visible = comboBox20.Visible = mixedRules.__n229573225629e1ed9d104a56();
        firstToneLabel.Visible = firstToneComboBox.Visible = mixedRules.HasTones();
        mdcLabel.Visible = mdcComboBox.Visible = mixedRules.HasMdc();
        label25.Visible = comboBox17.Visible = mixedRules.__n1ebef03fb72f381cceb2cd67();
        checkBox9.Visible = mixedRules.__n952617645d2a0c8a69aa5bd2();
        firstToneTypeLabel.Visible = firstToneTypeComboBox.Visible = mixedRules.HasTones();
        secondToneLabel.Visible = secondToneComboBox.Visible = mixedRules.HasTones();
        secondMdcLabel.Visible = secondMdcComboBox.Visible = mixedRules.HasSecondMdc();
        checkBox10.Visible = mixedRules.__n29eb9b7c409d9235b3b6a782();
        secondToneTypeLabel.Visible = secondToneTypeComboBox.Visible = mixedRules.HasTones();
        if (mixedRules.HasTones())
        {
            firstToneComboBox.Items.Clear();
            firstToneComboBox.Items.AddRange(mixedRules.GetTextHelper().ToneItems());
            secondToneComboBox.Items.Clear();
            secondToneComboBox.Items.AddRange(mixedRules.GetTextHelper().ToneItems());
            if (mixedRules.GetTextHelper().CustomizeEnable)
            {
                firstToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                secondToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                firstToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                secondToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }
    }

    /// <summary>
    /// Rebuilds comboBox7's entries and selects the one whose key equals selectedValue, falling
    /// back to the first entry.
    /// </summary>
    private void fillCodeEntries(int selectedValue)
    {
        codeEntries.Clear();
        // Analog: key 0 only with tones, then keys 1 and 2. Other kinds: key 0 always, key 1
        // unless the digital flag holds and checkBox14 is checked, and key 2 always.
        if (getSignalType() == SignalTypes.Analog)
        {
            if (analogRules.HasTones())
            {
                codeEntries.Add(new KeyValueEntry(0, DeviceFinder.GetText(3656)));
            }
            codeEntries.Add(new KeyValueEntry(1, DeviceFinder.GetText(3616)));
            codeEntries.Add(new KeyValueEntry(2, DeviceFinder.GetText(3617)));
        }
        else
        {
            codeEntries.Add(new KeyValueEntry(0, DeviceFinder.GetText(3615)));
            if (!digitalRules.__n694e6c0ccae81a70246ece0b() || !checkBox14.Checked)
            {
                codeEntries.Add(new KeyValueEntry(1, DeviceFinder.GetText(3616)));
            }
            codeEntries.Add(new KeyValueEntry(2, DeviceFinder.GetText(3617)));
        }
        // The same list instance is assigned each time, so the currency manager is refreshed to
        // pick up the new contents.
        comboBox7.DataSource = codeEntries;
        ((CurrencyManager)comboBox7.BindingContext[comboBox7.DataSource]).Refresh();
        comboBox7.SelectedValue = selectedValue;
        // A key missing from the rebuilt list leaves SelectedValue null. Example: digital with
        // checkBox14 checked gives keys 0 and 2; a stored 1 is not found, so index 0 (key 0) is
        // selected.
        if (comboBox7.SelectedValue == null && comboBox7.Items.Count > 0)
        {
            comboBox7.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Shows the channel on the UI thread. Shared fields go first, then exactly one kind-specific
    /// method.
    /// </summary>
    private void displaySettings()
    {
        if (base.InvokeRequired)
        {
            base.Invoke(new MethodInvoker(displaySettings));
            return;
        }
        if (IsHandleCreated)
        {
            displayCommonSettings();
            if (getSignalType() == SignalTypes.Digital)
            {
                displayDigitalSettings();
                return;
            }
            if (getSignalType() == SignalTypes.Analog)
            {
                displayAnalogSettings();
                return;
            }
            // Any kind other than Digital or Analog is shown through the mixed rules.
            displayMixedSettings();
        }
    }

    /// <summary>
    /// Loads the shared rows from the channel and sets the enabled state of the controls that
    /// depend on them.
    /// </summary>
    private void displayCommonSettings()
    {
        titleLabel.Text = settings.Tag;
        // The scan list is rebuilt as the placeholder followed by the project's lists. An id that
        // matches none of them falls back to index 0, the placeholder.
        if (activeRules.HasScanList())
        {
            scanLists.Clear();
            scanLists.Add(noneScanList);
            scanLists.AddRange(configDocument.Project().ScanLists().Lists());
            scanListComboBox.DataSource = scanLists;
            ((CurrencyManager)scanListComboBox.BindingContext[scanListComboBox.DataSource]).Refresh();
            scanListComboBox.SelectedValue = settings.GetScanListId();
            if (scanListComboBox.SelectedValue == null && scanListComboBox.Items.Count > 0)
            {
                scanListComboBox.SelectedIndex = 0;
            }
            // Called directly because the selection set above might not raise
            // SelectedValueChanged.
            updateScanListCheck();
        }
        if (activeRules.HasMode())
        {
            // The mode is loaded into modeComboBox by index. Setting it raises
            // SelectedIndexChanged, which refreshes the view and notifies listeners.
            modeComboBox.SelectedIndex = Convert.ToInt32(settings.Type);
        }
        if (activeRules.__n45fe78d4a7396ee433e4cca1())
        {
            checkBox6.Checked = settings.GetFlag04();
        }
        if (activeRules.__nb3c32c1f61fba29c99ed44b8())
        {
            checkBox7.Checked = settings.GetFlag08();
        }
        // checkBox5 may disable the whole second-frequency side and clear checkBox14, so
        // applyCheckBox5 is run right after it is loaded.
        if (activeRules.__nd3a4b1373d0397a7ad17ad7b())
        {
            checkBox5.Checked = settings.GetFlag09();
            applyCheckBox5();
        }
        if (activeRules.__n391dbf44a8c62c62666d545d())
        {
            comboBox12.SelectedIndex = settings.GetValue09();
        }
        if (activeRules.__n221f13ae1bf848aaac9efa7b())
        {
            checkBox4.Checked = settings.GetFlag02();
        }
        if (activeRules.HasFirstFrequency())
        {
            // The field is the value that is saved later. The text box only shows it, using the
            // shared format string.
            firstFrequency = settings.GetFirstFrequency();
            firstFrequencyTextBox.Text = firstFrequency.ToString(ResourceStringLoader.LookupString(-833882577));
        }
        if (activeRules.__n37592a7f3cd8cad0d8f9a681())
        {
            comboBox1.SelectedIndex = settings.GetValue06();
        }
        if (activeRules.HasSecondFrequency())
        {
            secondFrequency = settings.GetSecondFrequency();
            secondFrequencyTextBox.Text = secondFrequency.ToString(ResourceStringLoader.LookupString(-833882577));
        }
        if (activeRules.__naced42c1323370cc26bd96cc())
        {
            comboBox3.SelectedIndex = settings.GetValue05();
        }
        if (activeRules.__ne7824179b14939196c124cfb())
        {
            comboBox6.SelectedIndex = settings.GetValue07();
        }
        else
        {
            // When the rules have no comboBox6 row, displaying the channel also writes 0 into it.
            settings.SetValue07(0);
        }
        if (activeRules.HasTimeout())
        {
            timeoutUpDown.Value = settings.GetTimeout();
            // For analog channels on SRC devices the shown timeout is forced to 15, replacing the
            // stored value, and 15 is saved on the next save.
            if (isSRCDevice && settings.Type == SignalTypes.Analog)
            {
                timeoutUpDown.Value = 15M;
            }
        }
        if (activeRules.__n6c51524eebb2fdf0cc74b612())
        {
            numericUpDown3.Value = settings.GetValue11();
        }
        if (activeRules.HasFrequencyOffset())
        {
            // The offset comes from application settings, not from the channel, so every channel
            // shows the same last offset.
            offsetTextBox.Text = Settings.Default.FrequencyOffset.ToString(ResourceStringLoader.LookupString(-833882577));
        }
        // checkBox4 makes sense only when the two cached frequencies differ. Equal frequencies
        // disable it.
        if (secondFrequency == firstFrequency)
        {
            checkBox4.Enabled = false;
            return;
        }
        checkBox4.Enabled = true;
    }

    /// <summary>
    /// Loads the digital-only fields. The order matters where one control's state depends on
    /// another one loaded earlier.
    /// </summary>
    private void displayDigitalSettings()
    {
        // Each lookup list is built as its placeholder plus the project items, selected by stored
        // id, with a fall back to the placeholder.
        if (digitalRules.HasReceiveGroup())
        {
            receiveGroups.Clear();
            receiveGroups.Add(noneReceiveGroup);
            receiveGroups.AddRange(configDocument.Project().RxGroups().Items());
            receiveGroupComboBox.DataSource = receiveGroups;
            ((CurrencyManager)receiveGroupComboBox.BindingContext[receiveGroupComboBox.DataSource]).Refresh();
            receiveGroupComboBox.SelectedValue = settings.GetReceiveGroupId();
            if (receiveGroupComboBox.SelectedValue == null && receiveGroupComboBox.Items.Count > 0)
            {
                receiveGroupComboBox.SelectedIndex = 0;
            }
        }
        if (digitalRules.HasDigitalAddress())
        {
            digitalAddresses.Clear();
            digitalAddresses.Add(noneDigitalAddress);
            digitalAddresses.AddRange(configDocument.Project().Signals().DigitalAddresses());
            digitalAddressComboBox.DataSource = digitalAddresses;
            ((CurrencyManager)digitalAddressComboBox.BindingContext[digitalAddressComboBox.DataSource]).Refresh();
            digitalAddressComboBox.SelectedValue = settings.GetDigitalAddressId();
            if (digitalAddressComboBox.SelectedValue == null && digitalAddressComboBox.Items.Count > 0)
            {
                digitalAddressComboBox.SelectedIndex = 0;
            }
        }
        if (digitalRules.HasRedAlert())
        {
            redAlerts.Clear();
            redAlerts.Add(noneRedAlert);
            redAlerts.AddRange(configDocument.Project().SignalingSystem().RedAlerts());
            redAlertComboBox.DataSource = redAlerts;
            ((CurrencyManager)redAlertComboBox.BindingContext[redAlertComboBox.DataSource]).Refresh();
            redAlertComboBox.SelectedValue = settings.GetRedAlertId();
            if (redAlertComboBox.SelectedValue == null && redAlertComboBox.Items.Count > 0)
            {
                redAlertComboBox.SelectedIndex = 0;
            }
        }
        if (digitalRules.IsFeature18Enabled())
        {
            options.Clear();
            // comboBox18 starts with two fixed entries, None and Selected, before the project's
            // options. checkBox8_CheckedChanged resets it to index 0, the None entry.
            options.Add(OptionItem.None());
            options.Add(OptionItem.Selected());
            options.AddRange(configDocument.Project().Options());
            comboBox18.DataSource = options;
            ((CurrencyManager)comboBox18.BindingContext[comboBox18.DataSource]).Refresh();
            comboBox18.SelectedValue = settings.__n6334d2596e3ad8b621b6a0b8();
            if (comboBox18.SelectedValue == null && comboBox18.Items.Count > 0)
            {
                comboBox18.SelectedIndex = 0;
            }
        }
        if (digitalRules.IsFeature07Enabled())
        {
            // When checkBox16 exists, updateCheckBox16 sets numericUpDown1's range and loads the
            // stored value if needed. Otherwise the value is loaded directly.
            updateCheckBox16(digitalRules.__ncced557b51192c1c91857fb9());
        }
        else if (digitalRules.__ncced557b51192c1c91857fb9())
        {
            numericUpDown1.Value = settings.GetValue26();
        }
        if (digitalRules.IsFeature02Enabled())
        {
            comboBox9.SelectedIndex = settings.GetValue29();
        }
        if (digitalRules.__nfde702878a1dcc8c32211fbf())
        {
            checkBox8.Checked = settings.GetFlag01();
            // Setting Checked to the value it already has raises no CheckedChanged, so the handler
            // is called directly to recompute comboBox18's state.
            checkBox8_CheckedChanged(checkBox8, null);
        }
        // applyCheckBox14 also rebuilds comboBox7's entries, which depend on checkBox14.
        if (digitalRules.__n694e6c0ccae81a70246ece0b())
        {
            checkBox14.Checked = settings.GetFlag10();
            applyCheckBox14();
        }
        if (digitalRules.__n221f13ae1bf848aaac9efa7b())
        {
            checkBox4.Checked = settings.GetFlag02();
        }
        if (digitalRules.IsFeature05Enabled())
        {
            comboBox19.SelectedIndex = settings.GetValue03();
        }
        if (digitalRules.IsFeature06Enabled())
        {
            checkBox15.Checked = settings.__n295965ee6e69fabee7d6fc08();
        }
        if (digitalRules.IsFeature08Enabled())
        {
            comboBox24.SelectedIndex = settings.__n78dd0c01771369e7cd9a3d24();
        }
        if (digitalRules.IsFeature09Enabled())
        {
            // comboBox25 is active only when comboBox24 (loaded just above) is at index 2.
            // Otherwise it shows 0, and 0 is what the save method stores.
            if (comboBox24.SelectedIndex == 2)
            {
                comboBox25.Enabled = true;
                comboBox25.SelectedIndex = settings.__nd8285bd560dc6250523daf80();
            }
            else
            {
                comboBox25.Enabled = false;
                comboBox25.SelectedIndex = 0;
            }
        }
        if (digitalRules.IsFeature10Enabled())
        {
            comboBox26.SelectedIndex = settings.GetValue31();
        }
        if (digitalRules.IsFeature11Enabled())
        {
            // Depends on checkBox16, which updateCheckBox16 has already set above.
            if (checkBox16.Checked)
            {
                comboBox27.Enabled = true;
                comboBox27.SelectedIndex = settings.__neabbe5fdc0c52d267c787e35();
            }
            else
            {
                comboBox27.Enabled = false;
                comboBox27.SelectedIndex = 0;
            }
        }
        if (digitalRules.IsFeature13Enabled())
        {
            checkBox1.Checked = settings.GetFlag06();
            // checkBox2 is only disabled here. It is enabled again only when checkBox1's
            // CheckedChanged runs with the box checked.
            if (!settings.GetFlag06())
            {
                checkBox2.Enabled = false;
            }
        }
        if (digitalRules.IsFeature14Enabled())
        {
            checkBox2.Checked = settings.GetFlag05();
        }
        if (digitalRules.__n098e46eb4c63b5dabb0aaf20())
        {
            checkBox3.Checked = settings.GetFlag07();
        }
        if (digitalRules.__n23fd8ccad8007a563f50bce9())
        {
            checkBox13.Checked = settings.GetFlag29();
        }
        // Done last because the code list depends on checkBox14, which is loaded above.
        if (digitalRules.IsFeature20Enabled())
        {
            fillCodeEntries(settings.GetValue01());
        }
    }

    /// <summary>
    /// Loads the analog-only fields: the MDC lists, the tone text and type, and related options.
    /// </summary>
    private void displayAnalogSettings()
    {
        if (analogRules.HasMdc())
        {
            mdcItems.Clear();
            mdcItems.Add(noneMdcItem);
            mdcItems.AddRange(configDocument.Project().SignalingSystem().MdcItems());
            mdcComboBox.DataSource = mdcItems;
            ((CurrencyManager)mdcComboBox.BindingContext[mdcComboBox.DataSource]).Refresh();
            mdcComboBox.SelectedValue = settings.GetMdcId();
            if (mdcComboBox.SelectedValue == null && mdcComboBox.Items.Count > 0)
            {
                mdcComboBox.SelectedIndex = 0;
            }
            // The handler is called directly so that checkBox9's enabled state reflects the loaded
            // MDC item.
            mdcComboBox_SelectedValueChanged(mdcComboBox, null);
        }
        if (analogRules.HasSecondMdc())
        {
            secondMdcItems.Clear();
            secondMdcItems.Add(noneMdcItem);
            secondMdcItems.AddRange(configDocument.Project().SignalingSystem().MdcItems());
            secondMdcComboBox.DataSource = secondMdcItems;
            ((CurrencyManager)secondMdcComboBox.BindingContext[secondMdcComboBox.DataSource]).Refresh();
            secondMdcComboBox.SelectedValue = settings.GetSecondMdcId();
            if (secondMdcComboBox.SelectedValue == null && secondMdcComboBox.Items.Count > 0)
            {
                secondMdcComboBox.SelectedIndex = 0;
            }
        }
        if (analogRules.HasFeature02())
        {
            comboBox10.SelectedIndex = settings.__nc59c51dbeb8b5be8fb88fb9c();
        }
        if (analogRules.__n0776d2ad9d16bd79f0bbb75c())
        {
            comboBox12.SelectedIndex = settings.GetValue09();
        }
        if (analogRules.__n57bc1938abf15d1e326ddb56())
        {
            comboBox11.SelectedIndex = settings.__n37e128280f666bfb59bef52b();
        }
        if (analogRules.__n6576021d2b93c2d5f868176c())
        {
            checkBox12.Checked = settings.GetFlag21();
            numericUpDown4.Value = settings.__n45ef375b5f65a7e1bc18766d();
            applyCheckBox12();
        }
        if (analogRules.__n6c000e32633b94945f5940e5())
        {
            checkBox11.Checked = settings.GetFlag15();
        }
        if (analogRules.__n5a314cd7369e6c866eaff94a())
        {
            checkBox17.Checked = settings.__nd577a70d137ff9c4bfb5d955();
        }
        if (analogRules.__ne9419825fe6ac68a50ad1b77())
        {
            comboBox20.SelectedIndex = settings.__neef40646b886aef66c7b5743();
        }
        if (analogRules.HasTones())
        {
            // With free-text tones the stored text is normalized. Otherwise blank text, or text
            // not in the list, is shown as NoTone and stored back as NoTone on the next save.
            if (analogRules.GetTextHelper().CustomizeEnable)
            {
                firstToneComboBox.Text = analogRules.GetTextHelper().NormalizeTone(settings.GetFirstTone());
            }
            else if (string.IsNullOrWhiteSpace(settings.GetFirstTone()) || !firstToneComboBox.Items.Contains(settings.GetFirstTone()))
            {
                firstToneComboBox.Text = TextHelper.NoTone;
            }
            else
            {
                firstToneComboBox.Text = settings.GetFirstTone();
            }
            // The tone type is set after the tone text, whose TextChanged handler decides whether
            // this combo is enabled.
            firstToneTypeComboBox.SelectedIndex = settings.GetFirstToneType();
            updateComboBox17Enabled();
        }
        if (analogRules.__n5ccd0bfafd89aecea4c07e06())
        {
            comboBox17.SelectedIndex = settings.__n115888384d3b4288b9fbbaee();
        }
        if (analogRules.__nfa8842d87b2233096cd48166())
        {
            checkBox9.Checked = settings.GetFlag16();
        }
        if (analogRules.HasTones())
        {
            if (analogRules.GetTextHelper().CustomizeEnable)
            {
                secondToneComboBox.Text = analogRules.GetTextHelper().NormalizeTone(settings.GetSecondTone());
            }
            else if (string.IsNullOrWhiteSpace(settings.GetSecondTone()) || !secondToneComboBox.Items.Contains(settings.GetSecondTone()))
            {
                secondToneComboBox.Text = TextHelper.NoTone;
            }
            else
            {
                secondToneComboBox.Text = settings.GetSecondTone();
            }
            secondToneTypeComboBox.SelectedIndex = settings.GetSecondToneType();
        }
        if (analogRules.__nf360efffc57781722a305e9e())
        {
            checkBox10.Checked = settings.GetFlag25();
        }
        // On SRC devices the tone rows are hidden and reset to NoTone and type 0.
        // saveAnalogSettings reads these boxes, so the reset values are saved as well.
        if (isSRCDevice)
        {
            firstToneLabel.Visible = firstToneComboBox.Visible = secondToneLabel.Visible = secondToneComboBox.Visible = false;
            firstToneTypeLabel.Visible = firstToneTypeComboBox.Visible = secondToneTypeLabel.Visible = secondToneTypeComboBox.Visible = false;
            firstToneComboBox.Text = TextHelper.NoTone;
            secondToneComboBox.Text = TextHelper.NoTone;
            firstToneTypeComboBox.SelectedIndex = 0;
            secondToneTypeComboBox.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Loads the mixed kinds: the digital-style fields first, then the analog-style ones, all
    /// guarded by mixedRules.
    /// </summary>
    private void displayMixedSettings()
    {
        if (mixedRules.HasReceiveGroup())
        {
            receiveGroups.Clear();
            receiveGroups.Add(noneReceiveGroup);
            receiveGroups.AddRange(configDocument.Project().RxGroups().Items());
            receiveGroupComboBox.DataSource = receiveGroups;
            ((CurrencyManager)receiveGroupComboBox.BindingContext[receiveGroupComboBox.DataSource]).Refresh();
            receiveGroupComboBox.SelectedValue = settings.GetReceiveGroupId();
            if (receiveGroupComboBox.SelectedValue == null && receiveGroupComboBox.Items.Count > 0)
            {
                receiveGroupComboBox.SelectedIndex = 0;
            }
        }
        if (mixedRules.HasDigitalAddress())
        {
            digitalAddresses.Clear();
            digitalAddresses.Add(noneDigitalAddress);
            digitalAddresses.AddRange(configDocument.Project().Signals().DigitalAddresses());
            digitalAddressComboBox.DataSource = digitalAddresses;
            ((CurrencyManager)digitalAddressComboBox.BindingContext[digitalAddressComboBox.DataSource]).Refresh();
            digitalAddressComboBox.SelectedValue = settings.GetDigitalAddressId();
            if (digitalAddressComboBox.SelectedValue == null && digitalAddressComboBox.Items.Count > 0)
            {
                digitalAddressComboBox.SelectedIndex = 0;
            }
        }
        if (mixedRules.HasRedAlert())
        {
            redAlerts.Clear();
            redAlerts.Add(noneRedAlert);
            redAlerts.AddRange(configDocument.Project().SignalingSystem().RedAlerts());
            redAlertComboBox.DataSource = redAlerts;
            ((CurrencyManager)redAlertComboBox.BindingContext[redAlertComboBox.DataSource]).Refresh();
            redAlertComboBox.SelectedValue = settings.GetRedAlertId();
            if (redAlertComboBox.SelectedValue == null && redAlertComboBox.Items.Count > 0)
            {
                redAlertComboBox.SelectedIndex = 0;
            }
        }
        if (mixedRules.__n7d490061d587f25460d5ba50())
        {
            options.Clear();
            options.Add(OptionItem.None());
            options.Add(OptionItem.Selected());
            options.AddRange(configDocument.Project().Options());
            comboBox18.DataSource = options;
            ((CurrencyManager)comboBox18.BindingContext[comboBox18.DataSource]).Refresh();
            comboBox18.SelectedValue = settings.__n6334d2596e3ad8b621b6a0b8();
            if (comboBox18.SelectedValue == null && comboBox18.Items.Count > 0)
            {
                comboBox18.SelectedIndex = 0;
            }
        }
        // Same numericUpDown1 and checkBox16 handling as the digital branch, using the mixed
        // rules.
        if (mixedRules.__n1c8d9c174e9d1dbc1c0634df())
        {
            updateCheckBox16(mixedRules.__n36a0de0a94a854165e58aea8());
        }
        else if (mixedRules.__n36a0de0a94a854165e58aea8())
        {
            numericUpDown1.Value = settings.GetValue26();
        }
        if (mixedRules.__n93ccdebcab3578f7796c1231())
        {
            comboBox9.SelectedIndex = settings.GetValue29();
        }
        if (mixedRules.__nfe562f8e5d67f920b6cdf081())
        {
            checkBox8.Checked = settings.GetFlag01();
            checkBox8_CheckedChanged(checkBox8, null);
        }
        if (mixedRules.__n3ade7c8932162f16f061a94f())
        {
            checkBox14.Checked = settings.GetFlag10();
            applyCheckBox14();
        }
        if (mixedRules.__n221f13ae1bf848aaac9efa7b())
        {
            checkBox4.Checked = settings.GetFlag02();
        }
        if (mixedRules.__nf331fefec9ebb5cbfbf39b86())
        {
            comboBox19.SelectedIndex = settings.GetValue03();
        }
        if (mixedRules.__nd0337ec7fcee34fa4c812b4f())
        {
            checkBox15.Checked = settings.__n295965ee6e69fabee7d6fc08();
        }
        if (mixedRules.__nea45d47a3b146e1ddc3c51c6())
        {
            comboBox24.SelectedIndex = settings.__n78dd0c01771369e7cd9a3d24();
        }
        if (mixedRules.__nc03a02aa228b8118bea4ccc7())
        {
            if (comboBox24.SelectedIndex == 2)
            {
                comboBox25.Enabled = true;
                comboBox25.SelectedIndex = settings.__nd8285bd560dc6250523daf80();
            }
            else
            {
                comboBox25.Enabled = false;
                comboBox25.SelectedIndex = 0;
            }
        }
        if (mixedRules.__nd531c25f2e5e576d49d36ec5())
        {
            comboBox26.SelectedIndex = settings.GetValue31();
        }
        if (mixedRules.__nacc3a84d2f295ebbac808216())
        {
            if (checkBox16.Checked)
            {
                comboBox27.Enabled = true;
                comboBox27.SelectedIndex = settings.__neabbe5fdc0c52d267c787e35();
            }
            else
            {
                comboBox27.Enabled = false;
                comboBox27.SelectedIndex = 0;
            }
        }
        if (mixedRules.__naac7ad46af787daa06032d61())
        {
            checkBox1.Checked = settings.GetFlag06();
            if (!settings.GetFlag06())
            {
                checkBox2.Enabled = false;
            }
        }
        if (mixedRules.__nad62cc58751db1bf3a8f49f7())
        {
            checkBox2.Checked = settings.GetFlag05();
        }
        if (mixedRules.__nec9abb86575af9fb41569c45())
        {
            checkBox3.Checked = settings.GetFlag07();
        }
        if (mixedRules.__nd1bf43011f4b54f3afa84d5b())
        {
            checkBox13.Checked = settings.GetFlag29();
        }
        if (mixedRules.__nd350942135b21d579f579236())
        {
            fillCodeEntries(settings.GetValue01());
        }
        // Loading the MDC lists and calling the handler directly keeps checkBox9's enabled state
        // in step, as in displayAnalogSettings.
        if (mixedRules.HasMdc())
        {
            mdcItems.Clear();
            mdcItems.Add(noneMdcItem);
            mdcItems.AddRange(configDocument.Project().SignalingSystem().MdcItems());
            mdcComboBox.DataSource = mdcItems;
            ((CurrencyManager)mdcComboBox.BindingContext[mdcComboBox.DataSource]).Refresh();
            mdcComboBox.SelectedValue = settings.GetMdcId();
            if (mdcComboBox.SelectedValue == null && mdcComboBox.Items.Count > 0)
            {
                mdcComboBox.SelectedIndex = 0;
            }
            mdcComboBox_SelectedValueChanged(mdcComboBox, null);
        }
        if (mixedRules.HasSecondMdc())
        {
            secondMdcItems.Clear();
            secondMdcItems.Add(noneMdcItem);
            secondMdcItems.AddRange(configDocument.Project().SignalingSystem().MdcItems());
            secondMdcComboBox.DataSource = secondMdcItems;
            ((CurrencyManager)secondMdcComboBox.BindingContext[secondMdcComboBox.DataSource]).Refresh();
            secondMdcComboBox.SelectedValue = settings.GetSecondMdcId();
            if (secondMdcComboBox.SelectedValue == null && secondMdcComboBox.Items.Count > 0)
            {
                secondMdcComboBox.SelectedIndex = 0;
            }
        }
        if (mixedRules.AllowsSetting11())
        {
            comboBox10.SelectedIndex = settings.__nc59c51dbeb8b5be8fb88fb9c();
        }
        // comboBox12 is loaded under a mixed-rule flag different from the one
        // updateCommonVisibility uses for its visibility.
        if (mixedRules.__n3d98223863d4870b9adac71d())
        {
            comboBox12.SelectedIndex = settings.GetValue09();
        }
        if (mixedRules.__n2d8b99d4bcab429eeabeff47())
        {
            comboBox11.SelectedIndex = settings.__n37e128280f666bfb59bef52b();
        }
        if (mixedRules.__nd3930a56f824bd59fe4c363f())
        {
            checkBox12.Checked = settings.GetFlag21();
            numericUpDown4.Value = settings.__n45ef375b5f65a7e1bc18766d();
            applyCheckBox12();
        }
        if (mixedRules.__ndaf42ee6eb21637e1eaffe37())
        {
            checkBox11.Checked = settings.GetFlag15();
        }
        if (mixedRules.__ne917a6269819213879baaa33())
        {
            checkBox17.Checked = settings.__nd577a70d137ff9c4bfb5d955();
        }
        if (mixedRules.__n229573225629e1ed9d104a56())
        {
            comboBox20.SelectedIndex = settings.__neef40646b886aef66c7b5743();
        }
        if (mixedRules.HasTones())
        {
            if (mixedRules.GetTextHelper().CustomizeEnable)
            {
                // In mixed mode, a blank first tone, or one equal to the placeholder, is
                // replaced in the channel with a default string before it is shown. Display
                // therefore modifies the settings.
                if (string.IsNullOrWhiteSpace(settings.GetFirstTone()) || settings.GetFirstTone() == TextHelper.NoTone)
                {
                    settings.SetFirstTone(ResourceStringLoader.LookupString(-833882564));
                }
                firstToneComboBox.Text = mixedRules.GetTextHelper().NormalizeTone(settings.GetFirstTone());
            }
            else
            {
                // Without free text, the tone must be one of the list items. Anything else,
                // including NoTone, is replaced in the channel with the default string.
                if (string.IsNullOrWhiteSpace(settings.GetFirstTone()) || !firstToneComboBox.Items.Contains(settings.GetFirstTone()) || settings.GetFirstTone() == TextHelper.NoTone)
                {
                    settings.SetFirstTone(ResourceStringLoader.LookupString(-833882564));
                }
                firstToneComboBox.Text = settings.GetFirstTone();
            }
            firstToneTypeComboBox.SelectedIndex = settings.GetFirstToneType();
            updateComboBox17Enabled();
        }
        if (mixedRules.__n1ebef03fb72f381cceb2cd67())
        {
            comboBox17.SelectedIndex = settings.__n115888384d3b4288b9fbbaee();
        }
        if (mixedRules.__n952617645d2a0c8a69aa5bd2())
        {
            checkBox9.Checked = settings.GetFlag16();
        }
        // The second tone follows the same replacement rules as the first.
        if (mixedRules.HasTones())
        {
            if (mixedRules.GetTextHelper().CustomizeEnable)
            {
                if (string.IsNullOrWhiteSpace(settings.GetSecondTone()) || settings.GetSecondTone() == TextHelper.NoTone)
                {
                    settings.SetSecondTone(ResourceStringLoader.LookupString(-833882564));
                }
                secondToneComboBox.Text = mixedRules.GetTextHelper().NormalizeTone(settings.GetSecondTone());
            }
            else
            {
                if (string.IsNullOrWhiteSpace(settings.GetSecondTone()) || !secondToneComboBox.Items.Contains(settings.GetSecondTone()) || settings.GetSecondTone() == TextHelper.NoTone)
                {
                    settings.SetSecondTone(ResourceStringLoader.LookupString(-833882564));
                }
                secondToneComboBox.Text = settings.GetSecondTone();
            }
            secondToneTypeComboBox.SelectedIndex = settings.GetSecondToneType();
        }
        if (mixedRules.__n29eb9b7c409d9235b3b6a782())
        {
            checkBox10.Checked = settings.GetFlag25();
        }
    }

    /// <summary>
    /// Writes the controls back into the channel: shared fields first, then exactly one
    /// kind-specific save.
    /// </summary>
    private void saveSettings()
    {
        if (settings != null)
        {
            saveCommonSettings();
            if (getSignalType() == SignalTypes.Digital)
            {
                saveDigitalSettings();
                return;
            }
            if (getSignalType() == SignalTypes.Analog)
            {
                saveAnalogSettings();
                return;
            }
            saveMixedSettings();
        }
    }

    /// <summary>
    /// Each field is written only when the active rules expose its row, so hidden rows leave the
    /// stored value as it is.
    /// </summary>
    private void saveCommonSettings()
    {
        if (activeRules.HasScanList())
        {
            // A non-int SelectedValue, such as when nothing is selected, is stored as the none id.
            if (scanListComboBox.SelectedValue is int)
            {
                settings.SetScanListId((int)scanListComboBox.SelectedValue);
            }
            else
            {
                settings.SetScanListId(DeviceProfile.NoneId());
            }
        }
        if (activeRules.HasMode())
        {
            // The combo order must match the SignalTypes order. Index 1, for example, is saved as
            // the enum value 1.
            settings.Type = (SignalTypes)modeComboBox.SelectedIndex;
        }
        if (activeRules.__n45fe78d4a7396ee433e4cca1())
        {
            settings.SetFlag04(checkBox6.Checked);
        }
        if (activeRules.__nb3c32c1f61fba29c99ed44b8())
        {
            settings.SetFlag08(checkBox7.Checked);
        }
        if (activeRules.__nd3a4b1373d0397a7ad17ad7b())
        {
            settings.SetFlag09(checkBox5.Checked);
        }
        // SRC devices always store 0 here, whatever the hidden combo shows.
        if (activeRules.__n391dbf44a8c62c62666d545d())
        {
            if (isSRCDevice)
            {
                settings.SetValue09(0);
            }
            else
            {
                settings.SetValue09(comboBox12.SelectedIndex);
            }
        }
        if (activeRules.__n221f13ae1bf848aaac9efa7b())
        {
            settings.SetFlag02(checkBox4.Checked);
        }
        // The cached field is written, not the text box. Typed text enters the field only through
        // frequencyTextBox_Validating.
        if (activeRules.HasFirstFrequency())
        {
            settings.SetFirstFrequency(firstFrequency);
        }
        if (activeRules.__n37592a7f3cd8cad0d8f9a681())
        {
            settings.SetValue06(comboBox1.SelectedIndex);
        }
        if (activeRules.HasSecondFrequency())
        {
            settings.SetSecondFrequency(secondFrequency);
        }
        if (activeRules.__naced42c1323370cc26bd96cc())
        {
            settings.SetValue05(comboBox3.SelectedIndex);
        }
        if (activeRules.__ne7824179b14939196c124cfb())
        {
            settings.SetValue07(comboBox6.SelectedIndex);
        }
        if (activeRules.HasTimeout())
        {
            // The cast drops any fraction of the up-down value.
            settings.SetTimeout((int)timeoutUpDown.Value);
        }
        if (activeRules.__n6c51524eebb2fdf0cc74b612())
        {
            settings.SetValue11((int)numericUpDown3.Value);
        }
        if (activeRules.HasFrequencyOffset())
        {
            decimal offset = 0M;
            // An offset that does not parse leaves the saved application setting unchanged. A
            // valid one is saved at once for all channels.
            if (decimal.TryParse(offsetTextBox.Text, out offset))
            {
                Settings.Default.FrequencyOffset = offset;
                Settings.Default.Save();
            }
        }
    }

    /// <summary>
    /// Mirror of displayDigitalSettings: each guarded control is written back, with lookup ids
    /// falling back to the type's none id.
    /// </summary>
    private void saveDigitalSettings()
    {
        if (digitalRules.HasReceiveGroup())
        {
            if (receiveGroupComboBox.SelectedValue is int)
            {
                settings.SetReceiveGroupId((int)receiveGroupComboBox.SelectedValue);
            }
            else
            {
                settings.SetReceiveGroupId(CurveItem.NoneId());
            }
        }
        if (digitalRules.HasDigitalAddress())
        {
            if (digitalAddressComboBox.SelectedValue is int)
            {
                settings.SetDigitalAddressId((int)digitalAddressComboBox.SelectedValue);
            }
            else
            {
                settings.SetDigitalAddressId(AnalogAddressEntry.NoneId());
            }
        }
        if (digitalRules.HasRedAlert())
        {
            if (redAlertComboBox.SelectedValue is int)
            {
                settings.SetRedAlertId((int)redAlertComboBox.SelectedValue);
            }
            else
            {
                settings.SetRedAlertId(NamedEntry.NoneId());
            }
        }
        if (digitalRules.IsFeature18Enabled())
        {
            if (comboBox18.SelectedValue is int)
            {
                settings.__n6334d2596e3ad8b621b6a0b8((int)comboBox18.SelectedValue);
            }
            else
            {
                // With no int selection the option id falls back to OptionItem.None().ID, the
                // first fixed entry.
                settings.__n6334d2596e3ad8b621b6a0b8(OptionItem.None().ID);
            }
        }
        if (digitalRules.__ncced557b51192c1c91857fb9())
        {
            settings.SetValue26((int)numericUpDown1.Value);
        }
        if (digitalRules.IsFeature02Enabled())
        {
            settings.SetValue29(comboBox9.SelectedIndex);
        }
        if (digitalRules.__nfde702878a1dcc8c32211fbf())
        {
            settings.SetFlag01(checkBox8.Checked);
        }
        if (digitalRules.__n694e6c0ccae81a70246ece0b())
        {
            settings.SetFlag10(checkBox14.Checked);
        }
        if (digitalRules.IsFeature05Enabled())
        {
            settings.SetValue03(comboBox19.SelectedIndex);
        }
        if (digitalRules.IsFeature06Enabled())
        {
            settings.__n295965ee6e69fabee7d6fc08(checkBox15.Checked);
        }
        if (digitalRules.IsFeature07Enabled())
        {
            settings.__n7e0242418c46b2d90be6af1c(checkBox16.Checked);
        }
        if (digitalRules.IsFeature08Enabled())
        {
            settings.__n78dd0c01771369e7cd9a3d24(comboBox24.SelectedIndex);
        }
        // The stored value follows comboBox24. Any index other than 2 saves 0, matching the
        // disabled combo.
        if (digitalRules.IsFeature09Enabled())
        {
            if (comboBox24.SelectedIndex == 2)
            {
                settings.__nd8285bd560dc6250523daf80(comboBox25.SelectedIndex);
            }
            else
            {
                settings.__nd8285bd560dc6250523daf80(0);
            }
        }
        if (digitalRules.IsFeature10Enabled())
        {
            settings.SetValue31(comboBox26.SelectedIndex);
        }
        if (digitalRules.IsFeature11Enabled())
        {
            settings.__neabbe5fdc0c52d267c787e35(comboBox27.SelectedIndex);
        }
        if (digitalRules.IsFeature13Enabled())
        {
            settings.SetFlag06(checkBox1.Checked);
        }
        if (digitalRules.IsFeature14Enabled())
        {
            settings.SetFlag05(checkBox2.Checked);
        }
        if (digitalRules.__n098e46eb4c63b5dabb0aaf20())
        {
            settings.SetFlag07(checkBox3.Checked);
        }
        if (digitalRules.__n23fd8ccad8007a563f50bce9())
        {
            settings.SetFlag29(checkBox13.Checked);
        }
        if (digitalRules.IsFeature20Enabled())
        {
            // Saves comboBox7's key, not its position, or 0 when nothing is selected.
            settings.SetValue01(comboBox7.SelectedValue is int ? (int)comboBox7.SelectedValue : 0);
        }
    }

    /// <summary>
    /// Mirror of displayAnalogSettings for the analog-only fields.
    /// </summary>
    private void saveAnalogSettings()
    {
        if (analogRules.HasMdc())
        {
            if (mdcComboBox.SelectedValue is int)
            {
                settings.SetMdcId((int)mdcComboBox.SelectedValue);
            }
            else
            {
                settings.SetMdcId(CatalogItem.NoneId());
            }
        }
        if (analogRules.HasSecondMdc())
        {
            if (secondMdcComboBox.SelectedValue is int)
            {
                settings.SetSecondMdcId((int)secondMdcComboBox.SelectedValue);
            }
            else
            {
                settings.SetSecondMdcId(CatalogItem.NoneId());
            }
        }
        if (analogRules.HasFeature02())
        {
            settings.__nc59c51dbeb8b5be8fb88fb9c(comboBox10.SelectedIndex);
        }
        if (analogRules.__n0776d2ad9d16bd79f0bbb75c())
        {
            if (isSRCDevice)
            {
                settings.SetValue09(0);
            }
            else
            {
                settings.SetValue09(comboBox12.SelectedIndex);
            }
        }
        if (analogRules.__n57bc1938abf15d1e326ddb56())
        {
            settings.__n37e128280f666bfb59bef52b(comboBox11.SelectedIndex);
        }
        if (analogRules.__n6576021d2b93c2d5f868176c())
        {
            settings.SetFlag21(checkBox12.Checked);
            if (settings.GetFlag21())
            {
                // The numeric value is written only while checkBox12 is checked. Unchecking it
                // keeps the last stored number.
                settings.__n45ef375b5f65a7e1bc18766d((int)numericUpDown4.Value);
            }
        }
        if (analogRules.__n6c000e32633b94945f5940e5())
        {
            settings.SetFlag15(checkBox11.Checked);
        }
        if (analogRules.__n5a314cd7369e6c866eaff94a())
        {
            settings.__nd577a70d137ff9c4bfb5d955(checkBox17.Checked);
        }
        if (analogRules.__ne9419825fe6ac68a50ad1b77())
        {
            settings.__neef40646b886aef66c7b5743(comboBox20.SelectedIndex);
        }
        if (analogRules.HasTones())
        {
            // The box text is stored as it stands. toneComboBox_Validating has normalized it if
            // the box was visible when focus left it.
            settings.SetFirstTone(firstToneComboBox.Text);
            settings.SetFirstToneType(firstToneTypeComboBox.SelectedIndex);
        }
        if (analogRules.__n5ccd0bfafd89aecea4c07e06())
        {
            settings.__n115888384d3b4288b9fbbaee(comboBox17.SelectedIndex);
        }
        if (analogRules.__nfa8842d87b2233096cd48166())
        {
            settings.SetFlag16(checkBox9.Checked);
        }
        if (analogRules.HasTones())
        {
            settings.SetSecondTone(secondToneComboBox.Text);
            settings.SetSecondToneType(secondToneTypeComboBox.SelectedIndex);
        }
        if (analogRules.__nf360efffc57781722a305e9e())
        {
            settings.SetFlag25(checkBox10.Checked);
        }
    }

    /// <summary>
    /// Mirror of displayMixedSettings: the digital-style fields first, then the analog-style
    /// fields, all guarded by mixedRules.
    /// </summary>
    private void saveMixedSettings()
    {
        if (mixedRules.HasReceiveGroup())
        {
            if (receiveGroupComboBox.SelectedValue is int)
            {
                settings.SetReceiveGroupId((int)receiveGroupComboBox.SelectedValue);
            }
            else
            {
                settings.SetReceiveGroupId(CurveItem.NoneId());
            }
        }
        if (mixedRules.HasDigitalAddress())
        {
            if (digitalAddressComboBox.SelectedValue is int)
            {
                settings.SetDigitalAddressId((int)digitalAddressComboBox.SelectedValue);
            }
            else
            {
                settings.SetDigitalAddressId(AnalogAddressEntry.NoneId());
            }
        }
        if (mixedRules.HasRedAlert())
        {
            if (redAlertComboBox.SelectedValue is int)
            {
                settings.SetRedAlertId((int)redAlertComboBox.SelectedValue);
            }
            else
            {
                settings.SetRedAlertId(NamedEntry.NoneId());
            }
        }
        if (mixedRules.__n7d490061d587f25460d5ba50())
        {
            if (comboBox18.SelectedValue is int)
            {
                settings.__n6334d2596e3ad8b621b6a0b8((int)comboBox18.SelectedValue);
            }
            else
            {
                settings.__n6334d2596e3ad8b621b6a0b8(OptionItem.None().ID);
            }
        }
        if (mixedRules.__n36a0de0a94a854165e58aea8())
        {
            settings.SetValue26((int)numericUpDown1.Value);
        }
        if (mixedRules.__n93ccdebcab3578f7796c1231())
        {
            settings.SetValue29(comboBox9.SelectedIndex);
        }
        if (mixedRules.__nfe562f8e5d67f920b6cdf081())
        {
            settings.SetFlag01(checkBox8.Checked);
        }
        if (mixedRules.__n3ade7c8932162f16f061a94f())
        {
            settings.SetFlag10(checkBox14.Checked);
        }
        if (mixedRules.__nf331fefec9ebb5cbfbf39b86())
        {
            settings.SetValue03(comboBox19.SelectedIndex);
        }
        if (mixedRules.__nd0337ec7fcee34fa4c812b4f())
        {
            settings.__n295965ee6e69fabee7d6fc08(checkBox15.Checked);
        }
        if (mixedRules.__n1c8d9c174e9d1dbc1c0634df())
        {
            settings.__n7e0242418c46b2d90be6af1c(checkBox16.Checked);
        }
        if (mixedRules.__nea45d47a3b146e1ddc3c51c6())
        {
            settings.__n78dd0c01771369e7cd9a3d24(comboBox24.SelectedIndex);
        }
        if (mixedRules.__nc03a02aa228b8118bea4ccc7())
        {
            if (comboBox24.SelectedIndex == 2)
            {
                settings.__nd8285bd560dc6250523daf80(comboBox25.SelectedIndex);
            }
            else
            {
                settings.__nd8285bd560dc6250523daf80(0);
            }
        }
        if (mixedRules.__nd531c25f2e5e576d49d36ec5())
        {
            settings.SetValue31(comboBox26.SelectedIndex);
        }
        if (mixedRules.__nacc3a84d2f295ebbac808216())
        {
            settings.__neabbe5fdc0c52d267c787e35(comboBox27.SelectedIndex);
        }
        if (mixedRules.__naac7ad46af787daa06032d61())
        {
            settings.SetFlag06(checkBox1.Checked);
        }
        if (mixedRules.__nad62cc58751db1bf3a8f49f7())
        {
            settings.SetFlag05(checkBox2.Checked);
        }
        if (mixedRules.__nec9abb86575af9fb41569c45())
        {
            settings.SetFlag07(checkBox3.Checked);
        }
        if (mixedRules.__nd1bf43011f4b54f3afa84d5b())
        {
            settings.SetFlag29(checkBox13.Checked);
        }
        if (mixedRules.__nd350942135b21d579f579236())
        {
            settings.SetValue01(comboBox7.SelectedValue is int ? (int)comboBox7.SelectedValue : 0);
        }
        // MDC ids fall back to CatalogItem.NoneId when there is no int selection, as in the analog
        // save.
        if (mixedRules.HasMdc())
        {
            if (mdcComboBox.SelectedValue is int)
            {
                settings.SetMdcId((int)mdcComboBox.SelectedValue);
            }
            else
            {
                settings.SetMdcId(CatalogItem.NoneId());
            }
        }
        if (mixedRules.HasSecondMdc())
        {
            if (secondMdcComboBox.SelectedValue is int)
            {
                settings.SetSecondMdcId((int)secondMdcComboBox.SelectedValue);
            }
            else
            {
                settings.SetSecondMdcId(CatalogItem.NoneId());
            }
        }
        if (mixedRules.AllowsSetting11())
        {
            settings.__nc59c51dbeb8b5be8fb88fb9c(comboBox10.SelectedIndex);
        }
        if (mixedRules.__n3d98223863d4870b9adac71d())
        {
            settings.SetValue09(comboBox12.SelectedIndex);
        }
        if (mixedRules.__n2d8b99d4bcab429eeabeff47())
        {
            settings.__n37e128280f666bfb59bef52b(comboBox11.SelectedIndex);
        }
        if (mixedRules.__nd3930a56f824bd59fe4c363f())
        {
            settings.SetFlag21(checkBox12.Checked);
            if (settings.GetFlag21())
            {
                settings.__n45ef375b5f65a7e1bc18766d((int)numericUpDown4.Value);
            }
        }
        if (mixedRules.__ndaf42ee6eb21637e1eaffe37())
        {
            settings.SetFlag15(checkBox11.Checked);
        }
        if (mixedRules.__ne917a6269819213879baaa33())
        {
            settings.__nd577a70d137ff9c4bfb5d955(checkBox17.Checked);
        }
        if (mixedRules.__n229573225629e1ed9d104a56())
        {
            settings.__neef40646b886aef66c7b5743(comboBox20.SelectedIndex);
        }
        // Tone text and type are saved as shown, as in saveAnalogSettings.
        if (mixedRules.HasTones())
        {
            settings.SetFirstTone(firstToneComboBox.Text);
            settings.SetFirstToneType(firstToneTypeComboBox.SelectedIndex);
        }
        if (mixedRules.__n1ebef03fb72f381cceb2cd67())
        {
            settings.__n115888384d3b4288b9fbbaee(comboBox17.SelectedIndex);
        }
        if (mixedRules.__n952617645d2a0c8a69aa5bd2())
        {
            settings.SetFlag16(checkBox9.Checked);
        }
        if (mixedRules.HasTones())
        {
            settings.SetSecondTone(secondToneComboBox.Text);
            settings.SetSecondToneType(secondToneTypeComboBox.SelectedIndex);
        }
        if (mixedRules.__n29eb9b7c409d9235b3b6a782())
        {
            settings.SetFlag25(checkBox10.Checked);
        }
    }

    private void scanListComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
        updateScanListCheck();
    }

    private void updateScanListCheck()
    {
        // The scan-list-dependent checkbox is disabled while the placeholder none scan list is
        // selected. The comparison is by reference to the shared noneScanList instance.
        if (scanListComboBox.SelectedItem == noneScanList)
        {
            checkBox6.Enabled = false;
            return;
        }
        checkBox6.Enabled = true;
    }

    private void checkBox14_CheckedChanged(object sender, EventArgs e)
    {
        applyCheckBox14();
    }

    /// <summary>
    /// checkBox14 and checkBox5 exclude each other: checking 14 disables 5, and applyCheckBox5
    /// clears 14 when 5 is checked.
    /// </summary>
    private void applyCheckBox14()
    {
        bool enabled = !checkBox14.Checked;
        checkBox5.Enabled = enabled;
        // comboBox7 is rebuilt because checkBox14 decides whether key 1 is offered. The current
        // key is kept when it still exists, and 0 is used otherwise.
        if (comboBox7.SelectedValue is int)
        {
            fillCodeEntries((int)comboBox7.SelectedValue);
            return;
        }
        fillCodeEntries(0);
    }

    private void checkBox5_CheckedChanged(object sender, EventArgs e)
    {
        applyCheckBox5();
    }

    /// <summary>
    /// Checking checkBox5 disables the second-frequency side and its related controls. Unchecking
    /// enables them again.
    /// </summary>
    private void applyCheckBox5()
    {
        bool enabled = !checkBox5.Checked;
        checkBox14.Enabled = enabled;
        if (!enabled)
        {
            // Clearing checkBox14 raises its CheckedChanged, which runs applyCheckBox14 and
            // rebuilds comboBox7's entries.
            checkBox14.Checked = false;
        }
        offsetTextBox.Enabled = enabled;
        applyOffsetButton.Enabled = enabled;
        secondFrequencyTextBox.Enabled = enabled;
        secondToneComboBox.Enabled = enabled;
        secondMdcComboBox.Enabled = enabled;
        comboBox3.Enabled = enabled;
        comboBox20.Enabled = enabled;
        checkBox10.Enabled = enabled;
        comboBox6.Enabled = enabled;
        timeoutUpDown.Enabled = enabled;
        numericUpDown3.Enabled = enabled;
        comboBox7.Enabled = enabled;
        comboBox18.Enabled = enabled;
        digitalAddressComboBox.Enabled = enabled;
        redAlertComboBox.Enabled = enabled;
        checkBox13.Enabled = enabled;
        // secondToneTypeComboBox is not simply re-enabled. It returns to the state the second tone
        // text last allowed.
        if (enabled)
        {
            secondToneTypeComboBox.Enabled = secondToneTypeEnabled;
            return;
        }
        secondToneTypeComboBox.Enabled = false;
    }

    private void firstToneComboBox_TextChanged(object sender, EventArgs e)
    {
        updateComboBox17Enabled();
        // The first tone's type combo is enabled only for text that TextHelper.IsTone accepts.
        if (TextHelper.IsTone(firstToneComboBox.Text))
        {
            firstToneTypeComboBox.Enabled = true;
            return;
        }
        firstToneTypeComboBox.Enabled = false;
    }

    private void secondToneComboBox_TextChanged(object sender, EventArgs e)
    {
        // While checkBox5 is checked, the second type combo stays disabled. secondToneTypeEnabled
        // is left as it is, so the earlier state returns when the box is unchecked.
        if (checkBox5.Checked)
        {
            secondToneTypeComboBox.Enabled = false;
            return;
        }
        if (TextHelper.IsTone(secondToneComboBox.Text))
        {
            secondToneTypeComboBox.Enabled = true;
            // secondToneTypeEnabled remembers whether the second tone text allows a type, so that
            // applyCheckBox5 can restore secondToneTypeComboBox correctly when checkBox5 is
            // cleared.
            secondToneTypeEnabled = true;
            return;
        }
        secondToneTypeComboBox.Enabled = false;
        secondToneTypeEnabled = false;
    }

    private void updateComboBox17Enabled()
    {
        // comboBox17 is enabled only when TextHelper.IsNoTone rejects the first tone text.
        comboBox17.Enabled = !TextHelper.IsNoTone(firstToneComboBox.Text);
    }

    private void mdcComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
        if (mdcComboBox.SelectedValue is int)
        {
            // checkBox9 applies only when a real MDC item is chosen. The none sentinel
            // disables it, and a non-int selection leaves it as it is.
            checkBox9.Enabled = (int)mdcComboBox.SelectedValue != CatalogItem.NoneId();
        }
    }

    private void checkBox8_CheckedChanged(object sender, EventArgs e)
    {
        // comboBox18 is usable only when checkBox8 is checked and the project reports the first
        // capability.
        comboBox18.Enabled = checkBox8.Checked & configDocument.Project().Capabilities().HasCapability1();
        if (!comboBox18.Enabled)
        {
            // A disabled comboBox18 is reset to index 0, the OptionItem.None entry, so a hidden
            // choice is not saved.
            comboBox18.SelectedIndex = 0;
        }
    }

    private void checkBox1_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox checkBox = sender as CheckBox;
        if (checkBox != null)
        {
            // checkBox2 follows checkBox1. This is the only place that enables checkBox2 again
            // after displaySettings disabled it.
            checkBox2.Enabled = checkBox.Checked;
        }
    }

    /// <summary>
    /// Keeps the offset within the project range: the first frequency plus the offset must stay
    /// between Lower and Upper. The result is shown in the shared format, and validation is never
    /// cancelled.
    /// </summary>
    private void offsetTextBox_Validating(object sender, CancelEventArgs e)
    {
        TextBox textBox = sender as TextBox;
        if (textBox == null)
        {
            return;
        }
        decimal offset = 0M;
        // Text that does not parse becomes 0. Example with bounds 400 and 480: first 470 and
        // offset 20 give 490, which is above 480, so the offset becomes 10; first 410 and offset
        // -20 give 390, so the offset becomes -10.
        if (decimal.TryParse(textBox.Text, out offset))
        {
            if (firstFrequency + offset < getDimensions().Lower())
            {
                offset = getDimensions().Lower() - firstFrequency;
            }
            else if (firstFrequency + offset > getDimensions().Upper())
            {
                offset = getDimensions().Upper() - firstFrequency;
            }
        }
        textBox.Text = offset.ToString(ResourceStringLoader.LookupString(-833882577));
    }

    /// <summary>
    /// Sets the second frequency from the first plus the offset, clamps it, and writes both
    /// frequencies into the channel at once.
    /// </summary>
    private void applyOffsetButton_Click(object sender, EventArgs e)
    {
        decimal offset;
        if (!decimal.TryParse(offsetTextBox.Text, out offset))
        {
            offset = 0M;
        }
        secondFrequency = firstFrequency + offset;
        // The sum is formatted and parsed again through clampFrequency, so it is rounded to the
        // shared format and kept within the range.
        secondFrequency = clampFrequency(secondFrequency.ToString(ResourceStringLoader.LookupString(-833882577)));
        secondFrequencyTextBox.Text = secondFrequency.ToString(ResourceStringLoader.LookupString(-833882577));
        // The offset text is recomputed from the clamped result. Example with bounds 400 to 480:
        // first 470 and typed offset 30 give 480, and the box then shows 10.
        offsetTextBox.Text = (secondFrequency - firstFrequency).ToString(ResourceStringLoader.LookupString(-833882577));
        if (secondFrequency == firstFrequency)
        {
            checkBox4.Enabled = false;
        }
        else
        {
            checkBox4.Enabled = true;
        }
        settings.SetSecondFrequency(secondFrequency);
        settings.SetFirstFrequency(firstFrequency);
        // The frequencies may have just become equal or unequal, which decides whether checkBox16
        // is allowed. false keeps numericUpDown1's current value.
        updateCheckBox16(false);
        // Analog uses the analog rules' tone flag, digital never copies, and the mixed kinds use
        // the mixed rules' flag. The first tone is then copied to the second.
        if (getSignalType() == SignalTypes.Analog ? analogRules.HasTones() : getSignalType() != SignalTypes.Digital && mixedRules.HasTones())
        {
            secondToneComboBox.Text = firstToneComboBox.Text;
        }
    }

    /// <summary>
    /// Parses text into a frequency within the project range. Example with Lower 400 and Upper 480:
    /// "abc" or "0" gives 400, "500" gives 480, "350" gives 400, "450" stays 450.
    /// </summary>
    private decimal clampFrequency(string text)
    {
        decimal value;
        if (!decimal.TryParse(text, out value))
        {
            value = 0M;
        }
        // Zero, including unparsable text, means no frequency and maps to the lower bound.
        if (value == 0M)
        {
            return getDimensions().Lower();
        }
        if (value > getDimensions().Upper())
        {
            value = getDimensions().Upper();
        }
        else if (value < getDimensions().Lower())
        {
            value = getDimensions().Lower();
        }
        return value;
    }

    /// <summary>
    /// Shared Validating handler for both frequency boxes. It clamps and reformats the text,
    /// updates the matching field, and writes both frequencies into the channel.
    /// </summary>
    private void frequencyTextBox_Validating(object sender, CancelEventArgs e)
    {
        TextBox textBox = sender as TextBox;
        if (textBox == null)
        {
            return;
        }
        decimal value = clampFrequency(textBox.Text);
        textBox.Text = value.ToString(ResourceStringLoader.LookupString(-833882577));
        // The same handler serves both frequency boxes. Any sender other than firstFrequencyTextBox
        // is taken to be the second frequency.
        if (textBox == firstFrequencyTextBox)
        {
            firstFrequency = value;
        }
        else
        {
            secondFrequency = value;
        }
        if (secondFrequency == firstFrequency)
        {
            checkBox4.Enabled = false;
        }
        else
        {
            checkBox4.Enabled = true;
        }
        // The channel is updated at once, not only on saveSettings, so updateCheckBox16 below
        // compares the new values.
        settings.SetSecondFrequency(secondFrequency);
        settings.SetFirstFrequency(firstFrequency);
        updateCheckBox16(false);
    }

    private void timeoutUpDown_ValueChanged(object sender, EventArgs e)
    {
        // While checkBox5 is checked, numericUpDown3 stays disabled whatever the timeout.
        bool enabled = !checkBox5.Checked;
        if (enabled)
        {
            // The test reads the channel's Type, not signalType. The two match once the mode combo
            // has updated both.
            if (settings.Type == SignalTypes.Analog)
            {
                // In analog mode, numericUpDown3 is disabled while timeoutUpDown sits at its
                // maximum. That maximum is 510 for non-SRC devices and 495 in digital mode.
                numericUpDown3.Enabled = timeoutUpDown.Value != timeoutUpDown.Maximum;
                return;
            }
            numericUpDown3.Enabled = true;
            return;
        }
        numericUpDown3.Enabled = false;
    }

    private void toneComboBox_Validating(object sender, CancelEventArgs e)
    {
        ComboBox comboBox = sender as ComboBox;
        if (comboBox == null)
        {
            return;
        }
        // The rule set is analog for the analog kind and mixed for every other kind. Digital tone
        // boxes are hidden, so they are skipped by the visibility test.
        if (comboBox.Visible)
        {
            // The typed tone text is normalised through the rules' NormalizeTone conversion on
            // leaving the box. Hidden boxes are skipped so they keep their stored text.
            comboBox.Text = (getSignalType() == SignalTypes.Analog ? analogRules.GetTextHelper() : mixedRules.GetTextHelper()).NormalizeTone(comboBox.Text);
        }
    }

    private void checkBox12_CheckedChanged(object sender, EventArgs e)
    {
        applyCheckBox12();
    }

    private void applyCheckBox12()
    {
        numericUpDown4.Enabled = checkBox12.Checked;
    }

    /// <summary>
    /// Filters keystrokes. The three numeric boxes accept only digits, a single decimal separator,
    /// and a minus sign in the offset box. The two tone combos accept digits and a few guarded
    /// letters. Other controls are not filtered.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        KeyEventArgs e = new KeyEventArgs(keyData);
        // Any combination with Alt held, such as a mnemonic, passes through unfiltered.
        if (Control.ModifierKeys == Keys.Alt)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }
        // End, Home and the four arrow keys (the End-to-Down range), plus Delete and Backspace,
        // always pass so that editing and navigation still work.
        if ((e.KeyCode >= Keys.End && e.KeyCode <= Keys.Down) || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }
        if (ActiveControl is TextBox)
        {
            TextBox textBox = ActiveControl as TextBox;
            // Only the two frequency boxes and the offset box are filtered. Other text boxes get
            // default handling.
            if (textBox == null || (textBox != firstFrequencyTextBox && textBox != secondFrequencyTextBox && textBox != offsetTextBox))
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if ((e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Oemcomma)
            {
                // Checks are made on the text as it would be once the current selection is
                // replaced.
                string text = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength);
                if (text.Length > 0)
                {
                    double number;
                    // The culture's separator is inserted only when the caret is past the start,
                    // no separator is present yet, and the text parses as a number. Example: "12"
                    // with the caret at 2 becomes "12" plus one separator; a second press is
                    // ignored.
                    if (textBox.SelectionStart > 0 && text.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0 && double.TryParse(text, out number))
                    {
                        textBox.SelectedText = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                    }
                }
                // Returning true consumes the key, so the raw period or comma key is never typed;
                // only the inserted separator appears.
                return true;
            }
            // Only the offset box accepts a minus sign, because only the offset can be negative.
            if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
            {
                if (textBox == offsetTextBox)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            // Every other key is consumed in these boxes.
            return true;
        }
        if (ActiveControl is ComboBox)
        {
            ComboBox comboBox = ActiveControl as ComboBox;
            if (comboBox != null && (comboBox == firstToneComboBox || comboBox == secondToneComboBox))
            {
                // Tone combos follow the same model: test against the text without the selection,
                // then insert a resource string or consume the key.
                string text = comboBox.Text.Remove(comboBox.SelectionStart, comboBox.SelectionLength);
                if ((e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                if (e.KeyCode == Keys.D)
                {
                    // D inserts its string only at the start, or into empty text, and only when
                    // the text has no 'D' and no decimal separator yet.
                    if (text.Length == 0 || comboBox.SelectionStart == 0)
                    {
                        if (text.IndexOf('D') < 0 && text.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0)
                        {
                            comboBox.SelectedText = ResourceStringLoader.LookupString(-833884387);
                        }
                    }
                    return true;
                }
                if (e.KeyCode == Keys.N)
                {
                    if (text.Length > 2 && comboBox.SelectionStart > 1 && text.IndexOf('N') < 0 && text.IndexOf('I') < 0 && text.IndexOf('D') == 0)
                    {
                        comboBox.SelectedText = ResourceStringLoader.LookupString(-833884395);
                    }
                    return true;
                }
                if (e.KeyCode == Keys.I)
                {
                    if (text.Length > 2 && comboBox.SelectionStart > 1 && text.IndexOf('N') < 0 && text.IndexOf('I') < 0 && text.IndexOf('D') == 0)
                    {
                        comboBox.SelectedText = ResourceStringLoader.LookupString(-833884307);
                    }
                    return true;
                }
                if (e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Oemcomma)
                {
                    double number;
                    if (text.Length > 0 && comboBox.SelectionStart > 0 && text.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0 && double.TryParse(text, out number))
                    {
                        comboBox.SelectedText = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                    }
                    return true;
                }
                return true;
            }
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void tableLayoutPanel1_Click(object sender, EventArgs e)
    {
        TableLayoutPanel panel = sender as TableLayoutPanel;
        if (panel != null)
        {
            panel.Select();
        }
    }

    /// <summary>
    /// Switches the panel to the selected kind: it updates the kind and the channel type, swaps the
    /// rule set, rebuilds visibility, reloads the kind-specific values and notifies listeners.
    /// settings must already be set, because it is used without a check.
    /// </summary>
    private void modeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        setSignalType((SignalTypes)modeComboBox.SelectedIndex);
        // The channel's Type changes at once, before any save, so timeoutUpDown_ValueChanged and
        // other readers see the new kind.
        settings.Type = (SignalTypes)modeComboBox.SelectedIndex;
        // displayCommonSettings is not called again here, since it would set the mode index and
        // raise this handler once more.
        switch (getSignalType())
        {
            case SignalTypes.Digital:
                activeRules = digitalRules;
                updateDisplay();
                displayDigitalSettings();
                break;
            case SignalTypes.Analog:
                activeRules = analogRules;
                updateDisplay();
                // comboBox12 is reloaded for the analog and mixed kinds, whose kind-specific
                // display may not set it.
                comboBox12.SelectedIndex = settings.GetValue09();
                displayAnalogSettings();
                break;
            // Both mixed kinds share the mixed rule set and display.
            case SignalTypes.DigitalCompAnalog:
            case SignalTypes.AnalogCompDigital:
                activeRules = mixedRules;
                updateDisplay();
                comboBox12.SelectedIndex = settings.GetValue09();
                displayMixedSettings();
                break;
        }
        // Listeners are notified on every index change, including the one that
        // displayCommonSettings causes when it loads the mode.
        onSettingsChanged(this, new SettingsChangedArgs(settings));
    }

    private void onSettingsChanged(object sender, SettingsChangedArgs e)
    {
        // With no subscribers the field is null and nothing is raised.
        if (settingsChanged != null)
        {
            settingsChanged(sender, e);
        }
    }

    private void comboBox24_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 2 of comboBox24 is the only choice that enables comboBox25. Any other choice
        // resets it to 0, as displayDigitalSettings and the save methods expect.
        if (comboBox24.SelectedIndex == 2)
        {
            comboBox25.Enabled = true;
            return;
        }
        comboBox25.Enabled = false;
        comboBox25.SelectedIndex = 0;
    }

    /// <summary>
    /// checkBox16 enables comboBox27 and caps numericUpDown1 at 14. Unchecking disables comboBox27
    /// at index 0 and restores the cap of 15.
    /// </summary>
    private void checkBox16_CheckedChanged(object sender, EventArgs e)
    {
        if (checkBox16.Checked)
        {
            comboBox27.Enabled = true;
            comboBox27.SelectedIndex = settings.__neabbe5fdc0c52d267c787e35();
            // A value of 15 would exceed the new cap, so the user is shown a message and the value
            // is reset to 0 before the maximum is lowered.
            if (numericUpDown1.Value == 15M)
            {
                MessageBox.Show(this, DeviceFinder.GetText(5682));
                numericUpDown1.Value = 0M;
            }
            numericUpDown1.Maximum = 14M;
            return;
        }
        comboBox27.Enabled = false;
        comboBox27.SelectedIndex = 0;
        numericUpDown1.Maximum = 15M;
    }

    /// <summary>
    /// Decides whether checkBox16 can be used: yes when the project has the second capability or
    /// the channel's two frequencies are equal, no otherwise. Example: without the capability, 440
    /// and 445 disable and clear it.
    /// </summary>
    private void updateCheckBox16(bool resetValue)
    {
        if (configDocument.Project().Capabilities().HasCapability2())
        {
            updateNumericUpDown1Maximum(resetValue);
            checkBox16.Enabled = true;
            checkBox16.Checked = settings.__n7e0242418c46b2d90be6af1c();
            return;
        }
        // Compares the channel's stored frequencies, so callers write the fields into the channel
        // first.
        if (settings.GetFirstFrequency() == settings.GetSecondFrequency())
        {
            updateNumericUpDown1Maximum(resetValue);
            checkBox16.Enabled = true;
            checkBox16.Checked = settings.__n7e0242418c46b2d90be6af1c();
            return;
        }
        // Clearing the box runs checkBox16_CheckedChanged if it was checked. The maximum is then
        // set to 15 and the stored value loaded.
        checkBox16.Enabled = false;
        checkBox16.Checked = false;
        numericUpDown1.Maximum = 15M;
        numericUpDown1.Value = settings.GetValue26();
    }

    /// <summary>
    /// numericUpDown1's cap is 14 while the channel's flag is set and 15 otherwise, including when
    /// no channel is set. resetValue also loads the stored value, which then needs a channel.
    /// </summary>
    private void updateNumericUpDown1Maximum(bool resetValue)
    {
        if (settings != null && settings.__n7e0242418c46b2d90be6af1c())
        {
            numericUpDown1.Maximum = 14M;
        }
        else
        {
            numericUpDown1.Maximum = 15M;
        }
        if (resetValue)
        {
            numericUpDown1.Value = settings.GetValue26();
        }
    }

    /// <summary>
    /// Disposes the designer component container, if any, before the base control's own cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a 7-column, 47-row table whose outer columns share the spare width at 50% each, and
    /// wires the event handlers. Both tone combos send SelectedIndexChanged and TextChanged to one
    /// handler. The tone boxes accept 5 characters and the frequency and offset boxes 10. The
    /// timeout starts in 15 steps from 15 to 495, numericUpDown3 tops out at 255, and
    /// numericUpDown4 at 6000.
    /// </summary>
    private void InitializeComponent()
    {
        tableLayoutPanel1 = new TableLayoutPanel();
        label25 = new Label();
        digitalAddressComboBox = new ComboBox();
        digitalAddressLabel = new Label();
        redAlertLabel = new Label();
        comboBox3 = new ComboBox();
        label10 = new Label();
        receiveGroupLabel = new Label();
        comboBox17 = new ComboBox();
        secondMdcLabel = new Label();
        redAlertComboBox = new ComboBox();
        label8 = new Label();
        receiveGroupComboBox = new ComboBox();
        secondToneLabel = new Label();
        secondMdcComboBox = new ComboBox();
        comboBox1 = new ComboBox();
        scanListLabel = new Label();
        secondToneComboBox = new ComboBox();
        mdcComboBox = new ComboBox();
        secondFrequencyLabel = new Label();
        firstToneComboBox = new ComboBox();
        secondFrequencyTextBox = new TextBox();
        firstFrequencyLabel = new Label();
        label2 = new Label();
        firstFrequencyTextBox = new TextBox();
        label3 = new Label();
        label4 = new Label();
        label5 = new Label();
        scanListComboBox = new ComboBox();
        comboBox9 = new ComboBox();
        checkBox6 = new CheckBox();
        numericUpDown1 = new ExNumericUpDown();
        label18 = new Label();
        comboBox10 = new ComboBox();
        label19 = new Label();
        label20 = new Label();
        comboBox11 = new ComboBox();
        comboBox12 = new ComboBox();
        firstToneLabel = new Label();
        mdcLabel = new Label();
        offsetLabel = new Label();
        offsetTextBox = new TextBox();
        applyOffsetButton = new Button();
        comboBox6 = new ComboBox();
        checkBox14 = new CheckBox();
        timeoutUpDown = new ExNumericUpDown();
        numericUpDown3 = new ExNumericUpDown();
        comboBox7 = new ComboBox();
        comboBox18 = new ComboBox();
        label13 = new Label();
        timeoutLabel = new Label();
        label15 = new Label();
        label16 = new Label();
        label26 = new Label();
        checkBox10 = new CheckBox();
        numericUpDown4 = new ExNumericUpDown();
        checkBox8 = new CheckBox();
        checkBox7 = new CheckBox();
        checkBox4 = new CheckBox();
        checkBox5 = new CheckBox();
        checkBox11 = new CheckBox();
        checkBox12 = new CheckBox();
        checkBox13 = new CheckBox();
        label27 = new Label();
        comboBox19 = new ComboBox();
        label28 = new Label();
        comboBox20 = new ComboBox();
        checkBox9 = new CheckBox();
        checkBox3 = new CheckBox();
        checkBox2 = new CheckBox();
        checkBox1 = new CheckBox();
        modeLabel = new Label();
        modeComboBox = new ComboBox();
        firstToneTypeLabel = new Label();
        secondToneTypeLabel = new Label();
        firstToneTypeComboBox = new ComboBox();
        secondToneTypeComboBox = new ComboBox();
        checkBox15 = new CheckBox();
        checkBox16 = new CheckBox();
        label32 = new Label();
        label33 = new Label();
        label34 = new Label();
        comboBox24 = new ComboBox();
        comboBox25 = new ComboBox();
        comboBox26 = new ComboBox();
        label35 = new Label();
        comboBox27 = new ComboBox();
        checkBox17 = new CheckBox();
        titleLabel = new Label();
        tableLayoutPanel1.SuspendLayout();
        ((ISupportInitialize)numericUpDown1).BeginInit();
        ((ISupportInitialize)timeoutUpDown).BeginInit();
        ((ISupportInitialize)numericUpDown3).BeginInit();
        ((ISupportInitialize)numericUpDown4).BeginInit();
        SuspendLayout();
        tableLayoutPanel1.AutoScroll = true;
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel1.ColumnCount = 7;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel1.Controls.Add(label25, 1, 36);
        tableLayoutPanel1.Controls.Add(digitalAddressComboBox, 5, 35);
        tableLayoutPanel1.Controls.Add(digitalAddressLabel, 4, 35);
        tableLayoutPanel1.Controls.Add(redAlertLabel, 4, 36);
        tableLayoutPanel1.Controls.Add(comboBox3, 5, 34);
        tableLayoutPanel1.Controls.Add(label10, 4, 34);
        tableLayoutPanel1.Controls.Add(receiveGroupLabel, 1, 35);
        tableLayoutPanel1.Controls.Add(comboBox17, 2, 36);
        tableLayoutPanel1.Controls.Add(secondMdcLabel, 4, 31);
        tableLayoutPanel1.Controls.Add(redAlertComboBox, 5, 36);
        tableLayoutPanel1.Controls.Add(label8, 1, 34);
        tableLayoutPanel1.Controls.Add(receiveGroupComboBox, 2, 35);
        tableLayoutPanel1.Controls.Add(secondToneLabel, 4, 29);
        tableLayoutPanel1.Controls.Add(secondMdcComboBox, 5, 31);
        tableLayoutPanel1.Controls.Add(comboBox1, 2, 34);
        tableLayoutPanel1.Controls.Add(scanListLabel, 2, 3);
        tableLayoutPanel1.Controls.Add(secondToneComboBox, 5, 29);
        tableLayoutPanel1.Controls.Add(mdcComboBox, 2, 31);
        tableLayoutPanel1.Controls.Add(secondFrequencyLabel, 4, 28);
        tableLayoutPanel1.Controls.Add(firstToneComboBox, 2, 29);
        tableLayoutPanel1.Controls.Add(secondFrequencyTextBox, 5, 28);
        tableLayoutPanel1.Controls.Add(firstFrequencyLabel, 1, 28);
        tableLayoutPanel1.Controls.Add(label2, 2, 5);
        tableLayoutPanel1.Controls.Add(firstFrequencyTextBox, 2, 28);
        tableLayoutPanel1.Controls.Add(label3, 2, 6);
        tableLayoutPanel1.Controls.Add(label4, 1, 27);
        tableLayoutPanel1.Controls.Add(label5, 4, 27);
        tableLayoutPanel1.Controls.Add(scanListComboBox, 4, 3);
        tableLayoutPanel1.Controls.Add(comboBox9, 4, 6);
        tableLayoutPanel1.Controls.Add(checkBox6, 2, 4);
        tableLayoutPanel1.Controls.Add(numericUpDown1, 4, 5);
        tableLayoutPanel1.Controls.Add(label18, 2, 2);
        tableLayoutPanel1.Controls.Add(comboBox10, 4, 2);
        tableLayoutPanel1.Controls.Add(label19, 2, 8);
        tableLayoutPanel1.Controls.Add(label20, 2, 7);
        tableLayoutPanel1.Controls.Add(comboBox11, 4, 8);
        tableLayoutPanel1.Controls.Add(comboBox12, 4, 7);
        tableLayoutPanel1.Controls.Add(firstToneLabel, 1, 29);
        tableLayoutPanel1.Controls.Add(mdcLabel, 1, 31);
        tableLayoutPanel1.Controls.Add(offsetLabel, 3, 27);
        tableLayoutPanel1.Controls.Add(offsetTextBox, 3, 28);
        tableLayoutPanel1.Controls.Add(applyOffsetButton, 3, 29);
        tableLayoutPanel1.Controls.Add(comboBox6, 5, 37);
        tableLayoutPanel1.Controls.Add(checkBox14, 3, 13);
        tableLayoutPanel1.Controls.Add(timeoutUpDown, 5, 38);
        tableLayoutPanel1.Controls.Add(numericUpDown3, 5, 39);
        tableLayoutPanel1.Controls.Add(comboBox7, 5, 40);
        tableLayoutPanel1.Controls.Add(comboBox18, 5, 41);
        tableLayoutPanel1.Controls.Add(label13, 4, 37);
        tableLayoutPanel1.Controls.Add(timeoutLabel, 4, 38);
        tableLayoutPanel1.Controls.Add(label15, 4, 39);
        tableLayoutPanel1.Controls.Add(label16, 4, 40);
        tableLayoutPanel1.Controls.Add(label26, 4, 41);
        tableLayoutPanel1.Controls.Add(checkBox10, 4, 43);
        tableLayoutPanel1.Controls.Add(numericUpDown4, 4, 9);
        tableLayoutPanel1.Controls.Add(checkBox8, 2, 11);
        tableLayoutPanel1.Controls.Add(checkBox7, 2, 12);
        tableLayoutPanel1.Controls.Add(checkBox4, 2, 14);
        tableLayoutPanel1.Controls.Add(checkBox5, 2, 16);
        tableLayoutPanel1.Controls.Add(checkBox11, 2, 10);
        tableLayoutPanel1.Controls.Add(checkBox12, 2, 9);
        tableLayoutPanel1.Controls.Add(checkBox13, 4, 44);
        tableLayoutPanel1.Controls.Add(label27, 3, 17);
        tableLayoutPanel1.Controls.Add(comboBox19, 4, 17);
        tableLayoutPanel1.Controls.Add(label28, 4, 42);
        tableLayoutPanel1.Controls.Add(comboBox20, 5, 42);
        tableLayoutPanel1.Controls.Add(checkBox9, 1, 41);
        tableLayoutPanel1.Controls.Add(checkBox3, 1, 40);
        tableLayoutPanel1.Controls.Add(checkBox2, 1, 39);
        tableLayoutPanel1.Controls.Add(checkBox1, 1, 38);
        tableLayoutPanel1.Controls.Add(modeLabel, 3, 1);
        tableLayoutPanel1.Controls.Add(modeComboBox, 4, 1);
        tableLayoutPanel1.Controls.Add(firstToneTypeLabel, 1, 30);
        tableLayoutPanel1.Controls.Add(secondToneTypeLabel, 4, 30);
        tableLayoutPanel1.Controls.Add(firstToneTypeComboBox, 2, 30);
        tableLayoutPanel1.Controls.Add(secondToneTypeComboBox, 5, 30);
        tableLayoutPanel1.Controls.Add(checkBox15, 3, 19);
        tableLayoutPanel1.Controls.Add(checkBox16, 3, 20);
        tableLayoutPanel1.Controls.Add(label32, 3, 22);
        tableLayoutPanel1.Controls.Add(label33, 3, 23);
        tableLayoutPanel1.Controls.Add(label34, 3, 24);
        tableLayoutPanel1.Controls.Add(comboBox24, 4, 22);
        tableLayoutPanel1.Controls.Add(comboBox25, 4, 23);
        tableLayoutPanel1.Controls.Add(comboBox26, 4, 24);
        tableLayoutPanel1.Controls.Add(label35, 3, 21);
        tableLayoutPanel1.Controls.Add(comboBox27, 4, 21);
        tableLayoutPanel1.Controls.Add(checkBox17, 3, 18);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 21);
        tableLayoutPanel1.Name = ResourceStringLoader.LookupString(-833885966);
        tableLayoutPanel1.RowCount = 47;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
        tableLayoutPanel1.Size = new Size(663, 1000);
        tableLayoutPanel1.TabIndex = 0;
        tableLayoutPanel1.Click += new EventHandler(tableLayoutPanel1_Click);
        label25.Anchor = AnchorStyles.Right;
        label25.AutoSize = true;
        label25.Location = new Point(183, 763);
        label25.Name = ResourceStringLoader.LookupString(-833882615);
        label25.Size = new Size(53, 12);
        label25.TabIndex = 73;
        label25.Text = ResourceStringLoader.LookupString(-833882598);
        digitalAddressComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        digitalAddressComboBox.FormattingEnabled = true;
        digitalAddressComboBox.Location = new Point(636, 733);
        digitalAddressComboBox.Name = ResourceStringLoader.LookupString(-833882517);
        digitalAddressComboBox.Size = new Size(150, 20);
        digitalAddressComboBox.TabIndex = 1;
        digitalAddressLabel.Anchor = AnchorStyles.Right;
        digitalAddressLabel.AutoSize = true;
        digitalAddressLabel.Location = new Point(553, 737);
        digitalAddressLabel.Name = ResourceStringLoader.LookupString(-833882509);
        digitalAddressLabel.Size = new Size(77, 12);
        digitalAddressLabel.TabIndex = 21;
        digitalAddressLabel.Text = ResourceStringLoader.LookupString(-833882533);
        redAlertLabel.Anchor = AnchorStyles.Right;
        redAlertLabel.AutoSize = true;
        redAlertLabel.Location = new Point(577, 763);
        redAlertLabel.Name = ResourceStringLoader.LookupString(-833882452);
        redAlertLabel.Size = new Size(53, 12);
        redAlertLabel.TabIndex = 22;
        redAlertLabel.Text = ResourceStringLoader.LookupString(-833882444);
        comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox3.FormattingEnabled = true;
        comboBox3.Location = new Point(636, 707);
        comboBox3.Name = ResourceStringLoader.LookupString(-833882491);
        comboBox3.Size = new Size(100, 20);
        comboBox3.TabIndex = 0;
        label10.Anchor = AnchorStyles.Right;
        label10.AutoSize = true;
        label10.Location = new Point(547, 711);
        label10.Name = ResourceStringLoader.LookupString(-833882387);
        label10.Size = new Size(83, 12);
        label10.TabIndex = 20;
        label10.Text = ResourceStringLoader.LookupString(-833882379);
        receiveGroupLabel.Anchor = AnchorStyles.Right;
        receiveGroupLabel.AutoSize = true;
        receiveGroupLabel.Location = new Point(171, 737);
        receiveGroupLabel.Name = ResourceStringLoader.LookupString(-833882404);
        receiveGroupLabel.Size = new Size(65, 12);
        receiveGroupLabel.TabIndex = 16;
        receiveGroupLabel.Text = ResourceStringLoader.LookupString(-833883869);
        tableLayoutPanel1.SetColumnSpan(comboBox17, 2);
        comboBox17.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox17.FormattingEnabled = true;
        comboBox17.Location = new Point(242, 759);
        comboBox17.Name = ResourceStringLoader.LookupString(-833883854);
        comboBox17.Size = new Size(200, 20);
        comboBox17.TabIndex = 2;
        secondMdcLabel.Anchor = AnchorStyles.Right;
        secondMdcLabel.AutoSize = true;
        secondMdcLabel.Location = new Point(577, 685);
        secondMdcLabel.Name = ResourceStringLoader.LookupString(-833883897);
        secondMdcLabel.Size = new Size(53, 12);
        secondMdcLabel.TabIndex = 76;
        secondMdcLabel.Text = ResourceStringLoader.LookupString(-833883808);
        redAlertComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        redAlertComboBox.FormattingEnabled = true;
        redAlertComboBox.Location = new Point(636, 759);
        redAlertComboBox.Name = ResourceStringLoader.LookupString(-833883791);
        redAlertComboBox.Size = new Size(150, 20);
        redAlertComboBox.TabIndex = 2;
        label8.Anchor = AnchorStyles.Right;
        label8.AutoSize = true;
        label8.Location = new Point(183, 711);
        label8.Name = ResourceStringLoader.LookupString(-833883815);
        label8.Size = new Size(53, 12);
        label8.TabIndex = 15;
        label8.Text = ResourceStringLoader.LookupString(-833883743);
        receiveGroupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        receiveGroupComboBox.FormattingEnabled = true;
        receiveGroupComboBox.Location = new Point(242, 733);
        receiveGroupComboBox.Name = ResourceStringLoader.LookupString(-833883714);
        receiveGroupComboBox.Size = new Size(100, 20);
        receiveGroupComboBox.TabIndex = 1;
        secondToneLabel.Anchor = AnchorStyles.Right;
        secondToneLabel.AutoSize = true;
        secondToneLabel.Location = new Point(601, 633);
        secondToneLabel.Name = ResourceStringLoader.LookupString(-833883771);
        secondToneLabel.Size = new Size(29, 12);
        secondToneLabel.TabIndex = 72;
        secondToneLabel.Text = ResourceStringLoader.LookupString(-833883755);
        secondMdcComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        secondMdcComboBox.FormattingEnabled = true;
        secondMdcComboBox.Location = new Point(636, 681);
        secondMdcComboBox.Name = ResourceStringLoader.LookupString(-833883666);
        secondMdcComboBox.Size = new Size(150, 20);
        secondMdcComboBox.TabIndex = 6;
        comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox1.FormattingEnabled = true;
        comboBox1.Location = new Point(242, 707);
        comboBox1.Name = ResourceStringLoader.LookupString(-833883701);
        comboBox1.Size = new Size(100, 20);
        comboBox1.TabIndex = 0;
        scanListLabel.Anchor = AnchorStyles.Right;
        scanListLabel.AutoSize = true;
        tableLayoutPanel1.SetColumnSpan(scanListLabel, 2);
        scanListLabel.Location = new Point(446, 79);
        scanListLabel.Name = ResourceStringLoader.LookupString(-833883693);
        scanListLabel.Size = new Size(53, 12);
        scanListLabel.TabIndex = 0;
        scanListLabel.Text = ResourceStringLoader.LookupString(-833884123);
        secondToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        secondToneComboBox.Location = new Point(636, 629);
        secondToneComboBox.MaxLength = 5;
        secondToneComboBox.Name = ResourceStringLoader.LookupString(-833884110);
        secondToneComboBox.Size = new Size(100, 20);
        secondToneComboBox.TabIndex = 1;
        secondToneComboBox.SelectedIndexChanged += new EventHandler(secondToneComboBox_TextChanged);
        secondToneComboBox.TextChanged += new EventHandler(secondToneComboBox_TextChanged);
        secondToneComboBox.Validating += new CancelEventHandler(toneComboBox_Validating);
        mdcComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        mdcComboBox.FormattingEnabled = true;
        mdcComboBox.Location = new Point(242, 681);
        mdcComboBox.Name = ResourceStringLoader.LookupString(-833884158);
        mdcComboBox.Size = new Size(150, 20);
        mdcComboBox.TabIndex = 6;
        mdcComboBox.SelectedValueChanged += new EventHandler(mdcComboBox_SelectedValueChanged);
        secondFrequencyLabel.Anchor = AnchorStyles.Right;
        secondFrequencyLabel.AutoSize = true;
        secondFrequencyLabel.Font = new Font(ResourceStringLoader.LookupString(-833885330), 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        secondFrequencyLabel.Location = new Point(523, 605);
        secondFrequencyLabel.Name = ResourceStringLoader.LookupString(-833884049);
        secondFrequencyLabel.Size = new Size(107, 14);
        secondFrequencyLabel.TabIndex = 12;
        secondFrequencyLabel.Text = ResourceStringLoader.LookupString(-833884046);
        firstToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        firstToneComboBox.Location = new Point(242, 629);
        firstToneComboBox.MaxLength = 5;
        firstToneComboBox.Name = ResourceStringLoader.LookupString(-833884067);
        firstToneComboBox.Size = new Size(100, 20);
        firstToneComboBox.TabIndex = 1;
        firstToneComboBox.SelectedIndexChanged += new EventHandler(firstToneComboBox_TextChanged);
        firstToneComboBox.TextChanged += new EventHandler(firstToneComboBox_TextChanged);
        firstToneComboBox.Validating += new CancelEventHandler(toneComboBox_Validating);
        secondFrequencyTextBox.Anchor = AnchorStyles.Left;
        secondFrequencyTextBox.ImeMode = ImeMode.Disable;
        secondFrequencyTextBox.Location = new Point(636, 602);
        secondFrequencyTextBox.MaxLength = 10;
        secondFrequencyTextBox.Name = ResourceStringLoader.LookupString(-833883987);
        secondFrequencyTextBox.ShortcutsEnabled = false;
        secondFrequencyTextBox.Size = new Size(100, 21);
        secondFrequencyTextBox.TabIndex = 0;
        secondFrequencyTextBox.Validating += new CancelEventHandler(frequencyTextBox_Validating);
        firstFrequencyLabel.Anchor = AnchorStyles.Right;
        firstFrequencyLabel.AutoSize = true;
        firstFrequencyLabel.Font = new Font(ResourceStringLoader.LookupString(-833885330), 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        firstFrequencyLabel.Location = new Point(129, 605);
        firstFrequencyLabel.Name = ResourceStringLoader.LookupString(-833883984);
        firstFrequencyLabel.Size = new Size(107, 14);
        firstFrequencyLabel.TabIndex = 11;
        firstFrequencyLabel.Text = ResourceStringLoader.LookupString(-833884025);
        label2.Anchor = AnchorStyles.Right;
        label2.AutoSize = true;
        tableLayoutPanel1.SetColumnSpan(label2, 2);
        label2.Location = new Point(458, 127);
        label2.Name = ResourceStringLoader.LookupString(-833883922);
        label2.Size = new Size(41, 12);
        label2.TabIndex = 2;
        label2.Text = ResourceStringLoader.LookupString(-833883917);
        firstFrequencyTextBox.Anchor = AnchorStyles.Left;
        firstFrequencyTextBox.ImeMode = ImeMode.Disable;
        firstFrequencyTextBox.Location = new Point(242, 602);
        firstFrequencyTextBox.MaxLength = 10;
        firstFrequencyTextBox.Name = ResourceStringLoader.LookupString(-833883954);
        firstFrequencyTextBox.ShortcutsEnabled = false;
        firstFrequencyTextBox.Size = new Size(100, 21);
        firstFrequencyTextBox.TabIndex = 0;
        firstFrequencyTextBox.Validating += new CancelEventHandler(frequencyTextBox_Validating);
        label3.Anchor = AnchorStyles.Right;
        label3.AutoSize = true;
        tableLayoutPanel1.SetColumnSpan(label3, 2);
        label3.Location = new Point(434, 154);
        label3.Name = ResourceStringLoader.LookupString(-833883947);
        label3.Size = new Size(65, 12);
        label3.TabIndex = 3;
        label3.Text = ResourceStringLoader.LookupString(-833883333);
        label4.AutoSize = true;
        label4.BackColor = Color.Silver;
        tableLayoutPanel1.SetColumnSpan(label4, 2);
        label4.Dock = DockStyle.Fill;
        label4.Font = new Font(ResourceStringLoader.LookupString(-833885330), 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        label4.Location = new Point(129, 580);
        label4.Name = ResourceStringLoader.LookupString(-833883382);
        label4.Size = new Size(263, 19);
        label4.TabIndex = 6;
        label4.Text = ResourceStringLoader.LookupString(-833883363);
        label4.TextAlign = ContentAlignment.MiddleCenter;
        label5.AutoSize = true;
        label5.BackColor = Color.Silver;
        tableLayoutPanel1.SetColumnSpan(label5, 2);
        label5.Dock = DockStyle.Fill;
        label5.Font = new Font(ResourceStringLoader.LookupString(-833885330), 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        label5.Location = new Point(505, 580);
        label5.Name = ResourceStringLoader.LookupString(-833883370);
        label5.Size = new Size(281, 19);
        label5.TabIndex = 7;
        label5.Text = ResourceStringLoader.LookupString(-833883271);
        label5.TextAlign = ContentAlignment.MiddleCenter;
        tableLayoutPanel1.SetColumnSpan(scanListComboBox, 2);
        scanListComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        scanListComboBox.FormattingEnabled = true;
        scanListComboBox.Location = new Point(505, 75);
        scanListComboBox.Name = ResourceStringLoader.LookupString(-833883278);
        scanListComboBox.Size = new Size(150, 20);
        scanListComboBox.TabIndex = 1;
        scanListComboBox.SelectedValueChanged += new EventHandler(scanListComboBox_SelectedValueChanged);
        tableLayoutPanel1.SetColumnSpan(comboBox9, 2);
        comboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox9.FormattingEnabled = true;
        comboBox9.Items.AddRange(new object[]
            {
            ResourceStringLoader.LookupString(-833882127),
            ResourceStringLoader.LookupString(-833882167)
            });
        comboBox9.Location = new Point(505, 150);
        comboBox9.Name = ResourceStringLoader.LookupString(-833883324);
        comboBox9.Size = new Size(100, 20);
        comboBox9.TabIndex = 4;
        checkBox6.Anchor = AnchorStyles.Right;
        checkBox6.AutoSize = true;
        checkBox6.CheckAlign = ContentAlignment.MiddleRight;
        tableLayoutPanel1.SetColumnSpan(checkBox6, 2);
        checkBox6.Location = new Point(427, 101);
        checkBox6.Name = ResourceStringLoader.LookupString(-833883222);
        checkBox6.Size = new Size(72, 16);
        checkBox6.TabIndex = 2;
        checkBox6.Text = ResourceStringLoader.LookupString(-833883204);
        checkBox6.UseVisualStyleBackColor = true;
        numericUpDown1.Arithmetic = false;
        tableLayoutPanel1.SetColumnSpan(numericUpDown1, 2);
        numericUpDown1.Location = new Point(505, 123);
        numericUpDown1.Maximum = 15M;
        numericUpDown1.MaximumText = null;
        numericUpDown1.MinimumText = null;
        numericUpDown1.Name = ResourceStringLoader.LookupString(-833883251);
        numericUpDown1.Size = new Size(100, 21);
        numericUpDown1.TabIndex = 3;
        label18.Anchor = AnchorStyles.Right;
        label18.AutoSize = true;
        tableLayoutPanel1.SetColumnSpan(label18, 2);
        label18.Location = new Point(470, 53);
        label18.Name = ResourceStringLoader.LookupString(-833883234);
        label18.Size = new Size(29, 12);
        label18.TabIndex = 58;
        label18.Text = ResourceStringLoader.LookupString(-833883165);
        tableLayoutPanel1.SetColumnSpan(comboBox10, 2);
        comboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox10.FormattingEnabled = true;
        comboBox10.Location = new Point(505, 49);
        comboBox10.Name = ResourceStringLoader.LookupString(-833883140);
        comboBox10.Size = new Size(100, 20);
        comboBox10.TabIndex = 0;
        label19.Anchor = AnchorStyles.Right;
        label19.AutoSize = true;
        tableLayoutPanel1.SetColumnSpan(label19, 2);
        label19.Location = new Point(470, 206);
        label19.Name = ResourceStringLoader.LookupString(-833883199);
        label19.Size = new Size(29, 12);
        label19.TabIndex = 67;
        label19.Text = ResourceStringLoader.LookupString(-833883177);
        label20.Anchor = AnchorStyles.Right;
        label20.AutoSize = true;
        tableLayoutPanel1.SetColumnSpan(label20, 2);
        label20.Location = new Point(470, 180);
        label20.Name = ResourceStringLoader.LookupString(-833883616);
        label20.Size = new Size(29, 12);
        label20.TabIndex = 68;
        label20.Text = ResourceStringLoader.LookupString(-833883597);
        tableLayoutPanel1.SetColumnSpan(comboBox11, 2);
        comboBox11.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox11.FormattingEnabled = true;
        comboBox11.Location = new Point(505, 202);
        comboBox11.Name = ResourceStringLoader.LookupString(-833883636);
        comboBox11.Size = new Size(200, 20);
        comboBox11.TabIndex = 6;
        tableLayoutPanel1.SetColumnSpan(comboBox12, 2);
        comboBox12.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox12.FormattingEnabled = true;
        comboBox12.Location = new Point(505, 176);
        comboBox12.Name = ResourceStringLoader.LookupString(-833883630);
        comboBox12.Size = new Size(100, 20);
        comboBox12.TabIndex = 5;
        firstToneLabel.Anchor = AnchorStyles.Right;
        firstToneLabel.AutoSize = true;
        firstToneLabel.Location = new Point(207, 633);
        firstToneLabel.Name = ResourceStringLoader.LookupString(-833883547);
        firstToneLabel.Size = new Size(29, 12);
        firstToneLabel.TabIndex = 72;
        firstToneLabel.Text = ResourceStringLoader.LookupString(-833883531);
        mdcLabel.Anchor = AnchorStyles.Right;
        mdcLabel.AutoSize = true;
        mdcLabel.Location = new Point(183, 685);
        mdcLabel.Name = ResourceStringLoader.LookupString(-833883570);
        mdcLabel.Size = new Size(53, 12);
        mdcLabel.TabIndex = 76;
        mdcLabel.Text = ResourceStringLoader.LookupString(-833883808);
        offsetLabel.Anchor = AnchorStyles.Bottom;
        offsetLabel.AutoSize = true;
        offsetLabel.Location = new Point(419, 587);
        offsetLabel.Name = ResourceStringLoader.LookupString(-833883477);
        offsetLabel.Size = new Size(59, 12);
        offsetLabel.TabIndex = 45;
        offsetLabel.Text = ResourceStringLoader.LookupString(-833883461);
        offsetTextBox.Anchor = AnchorStyles.Top;
        offsetTextBox.ImeMode = ImeMode.Disable;
        offsetTextBox.Location = new Point(398, 602);
        offsetTextBox.MaxLength = 10;
        offsetTextBox.Name = ResourceStringLoader.LookupString(-833883506);
        offsetTextBox.ShortcutsEnabled = false;
        offsetTextBox.Size = new Size(100, 21);
        offsetTextBox.TabIndex = 15;
        offsetTextBox.Validating += new CancelEventHandler(offsetTextBox_Validating);
        applyOffsetButton.Anchor = AnchorStyles.Top;
        applyOffsetButton.AutoSize = true;
        applyOffsetButton.Location = new Point(411, 629);
        applyOffsetButton.Name = ResourceStringLoader.LookupString(-833883490);
        tableLayoutPanel1.SetRowSpan(applyOffsetButton, 5);
        applyOffsetButton.Size = new Size(75, 22);
        applyOffsetButton.TabIndex = 16;
        applyOffsetButton.Text = ResourceStringLoader.LookupString(-833883423);
        applyOffsetButton.UseVisualStyleBackColor = true;
        applyOffsetButton.Click += new EventHandler(applyOffsetButton_Click);
        comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox6.FormattingEnabled = true;
        comboBox6.Location = new Point(636, 785);
        comboBox6.Name = ResourceStringLoader.LookupString(-833883448);
        comboBox6.Size = new Size(150, 20);
        comboBox6.TabIndex = 5;
        checkBox14.Anchor = AnchorStyles.Right;
        checkBox14.AutoSize = true;
        checkBox14.CheckAlign = ContentAlignment.MiddleRight;
        checkBox14.Location = new Point(427, 321);
        checkBox14.Name = ResourceStringLoader.LookupString(-833883430);
        checkBox14.Size = new Size(72, 16);
        checkBox14.TabIndex = 14;
        checkBox14.Text = ResourceStringLoader.LookupString(-833880800);
        checkBox14.UseVisualStyleBackColor = true;
        checkBox14.CheckedChanged += new EventHandler(checkBox14_CheckedChanged);
        timeoutUpDown.Arithmetic = true;
        timeoutUpDown.Increment = 15M;
        timeoutUpDown.Location = new Point(636, 811);
        timeoutUpDown.Maximum = 495M;
        timeoutUpDown.MaximumText = null;
        timeoutUpDown.Minimum = 15M;
        timeoutUpDown.MinimumText = null;
        timeoutUpDown.Name = ResourceStringLoader.LookupString(-833880783);
        timeoutUpDown.Size = new Size(100, 21);
        timeoutUpDown.TabIndex = 6;
        timeoutUpDown.Value = 15M;
        timeoutUpDown.ValueChanged += new EventHandler(timeoutUpDown_ValueChanged);
        numericUpDown3.Arithmetic = false;
        numericUpDown3.Location = new Point(636, 838);
        numericUpDown3.Maximum = 255M;
        numericUpDown3.MaximumText = null;
        numericUpDown3.MinimumText = null;
        numericUpDown3.Name = ResourceStringLoader.LookupString(-833880820);
        numericUpDown3.Size = new Size(100, 21);
        numericUpDown3.TabIndex = 7;
        comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox7.FormattingEnabled = true;
        comboBox7.Location = new Point(636, 865);
        comboBox7.Name = ResourceStringLoader.LookupString(-833880811);
        comboBox7.Size = new Size(150, 20);
        comboBox7.TabIndex = 8;
        comboBox18.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox18.FormattingEnabled = true;
        comboBox18.Location = new Point(636, 891);
        comboBox18.Name = ResourceStringLoader.LookupString(-833880710);
        comboBox18.Size = new Size(150, 20);
        comboBox18.TabIndex = 9;
        label13.Anchor = AnchorStyles.Right;
        label13.AutoSize = true;
        label13.Location = new Point(577, 789);
        label13.Name = ResourceStringLoader.LookupString(-833880753);
        label13.Size = new Size(53, 12);
        label13.TabIndex = 23;
        label13.Text = ResourceStringLoader.LookupString(-833880751);
        timeoutLabel.Anchor = AnchorStyles.Right;
        timeoutLabel.AutoSize = true;
        timeoutLabel.Location = new Point(541, 815);
        timeoutLabel.Name = ResourceStringLoader.LookupString(-833880658);
        timeoutLabel.Size = new Size(89, 12);
        timeoutLabel.TabIndex = 24;
        timeoutLabel.Text = ResourceStringLoader.LookupString(-833880643);
        label15.Anchor = AnchorStyles.Right;
        label15.AutoSize = true;
        label15.Location = new Point(505, 842);
        label15.Name = ResourceStringLoader.LookupString(-833880702);
        label15.Size = new Size(125, 12);
        label15.TabIndex = 25;
        label15.Text = ResourceStringLoader.LookupString(-833880597);
        label16.Anchor = AnchorStyles.Right;
        label16.AutoSize = true;
        label16.Location = new Point(577, 869);
        label16.Name = ResourceStringLoader.LookupString(-833880630);
        label16.Size = new Size(53, 12);
        label16.TabIndex = 26;
        label16.Text = ResourceStringLoader.LookupString(-833880621);
        label26.Anchor = AnchorStyles.Right;
        label26.AutoSize = true;
        label26.Location = new Point(577, 895);
        label26.Name = ResourceStringLoader.LookupString(-833881056);
        label26.Size = new Size(53, 12);
        label26.TabIndex = 79;
        label26.Text = ResourceStringLoader.LookupString(-833881035);
        checkBox10.Anchor = AnchorStyles.Right;
        checkBox10.AutoSize = true;
        checkBox10.CheckAlign = ContentAlignment.MiddleRight;
        checkBox10.Location = new Point(558, 943);
        checkBox10.Name = ResourceStringLoader.LookupString(-833881082);
        checkBox10.Size = new Size(72, 16);
        checkBox10.TabIndex = 3;
        checkBox10.Text = ResourceStringLoader.LookupString(-833880982);
        checkBox10.UseVisualStyleBackColor = true;
        numericUpDown4.Arithmetic = true;
        tableLayoutPanel1.SetColumnSpan(numericUpDown4, 2);
        numericUpDown4.Location = new Point(505, 228);
        numericUpDown4.Maximum = 6000M;
        numericUpDown4.MaximumText = null;
        numericUpDown4.MinimumText = null;
        numericUpDown4.Name = ResourceStringLoader.LookupString(-833880965);
        numericUpDown4.Size = new Size(100, 21);
        numericUpDown4.TabIndex = 3;
        checkBox8.Anchor = AnchorStyles.Right;
        checkBox8.AutoSize = true;
        checkBox8.CheckAlign = ContentAlignment.MiddleRight;
        tableLayoutPanel1.SetColumnSpan(checkBox8, 2);
        checkBox8.Location = new Point(457, 277);
        checkBox8.Name = ResourceStringLoader.LookupString(-833881012);
        checkBox8.Size = new Size(42, 16);
        checkBox8.TabIndex = 7;
        checkBox8.Text = ResourceStringLoader.LookupString(-833880997);
        checkBox8.UseVisualStyleBackColor = true;
        checkBox8.CheckedChanged += new EventHandler(checkBox8_CheckedChanged);
        checkBox7.Anchor = AnchorStyles.Right;
        checkBox7.AutoSize = true;
        checkBox7.CheckAlign = ContentAlignment.MiddleRight;
        tableLayoutPanel1.SetColumnSpan(checkBox7, 2);
        checkBox7.Location = new Point(439, 299);
        checkBox7.Name = ResourceStringLoader.LookupString(-833881003);
        checkBox7.Size = new Size(60, 16);
        checkBox7.TabIndex = 8;
        checkBox7.Text = ResourceStringLoader.LookupString(-833880922);
        checkBox7.UseVisualStyleBackColor = true;
        checkBox4.Anchor = AnchorStyles.Right;
        checkBox4.AutoSize = true;
        checkBox4.CheckAlign = ContentAlignment.MiddleRight;
        tableLayoutPanel1.SetColumnSpan(checkBox4, 2);
        checkBox4.Location = new Point(427, 343);
        checkBox4.Name = ResourceStringLoader.LookupString(-833880907);
        checkBox4.Size = new Size(72, 16);
        checkBox4.TabIndex = 9;
        checkBox4.Text = ResourceStringLoader.LookupString(-833880932);
        checkBox4.UseVisualStyleBackColor = true;
        checkBox5.Anchor = AnchorStyles.Right;
        checkBox5.AutoSize = true;
        checkBox5.CheckAlign = ContentAlignment.MiddleRight;
        tableLayoutPanel1.SetColumnSpan(checkBox5, 2);
        checkBox5.Location = new Point(439, 365);
        checkBox5.Name = ResourceStringLoader.LookupString(-833880851);
        checkBox5.Size = new Size(60, 16);
        checkBox5.TabIndex = 10;
        checkBox5.Text = ResourceStringLoader.LookupString(-833880848);
        checkBox5.UseVisualStyleBackColor = true;
        checkBox5.CheckedChanged += new EventHandler(checkBox5_CheckedChanged);
        checkBox11.Anchor = AnchorStyles.Right;
        checkBox11.AutoSize = true;
        checkBox11.CheckAlign = ContentAlignment.MiddleRight;
        tableLayoutPanel1.SetColumnSpan(checkBox11, 2);
        checkBox11.Location = new Point(451, 255);
        checkBox11.Name = ResourceStringLoader.LookupString(-833880881);
        checkBox11.Size = new Size(48, 16);
        checkBox11.TabIndex = 2;
        checkBox11.Text = ResourceStringLoader.LookupString(-833880880);
        checkBox11.UseVisualStyleBackColor = true;
        checkBox12.Anchor = AnchorStyles.Right;
        checkBox12.AutoSize = true;
        checkBox12.CheckAlign = ContentAlignment.MiddleRight;
        tableLayoutPanel1.SetColumnSpan(checkBox12, 2);
        checkBox12.Location = new Point(451, 230);
        checkBox12.Name = ResourceStringLoader.LookupString(-833880275);
        checkBox12.Size = new Size(48, 16);
        checkBox12.TabIndex = 2;
        checkBox12.Text = ResourceStringLoader.LookupString(-833880258);
        checkBox12.UseVisualStyleBackColor = true;
        checkBox12.CheckedChanged += new EventHandler(checkBox12_CheckedChanged);
        checkBox13.Anchor = AnchorStyles.Right;
        checkBox13.AutoSize = true;
        checkBox13.CheckAlign = ContentAlignment.MiddleRight;
        checkBox13.Location = new Point(558, 965);
        checkBox13.Name = ResourceStringLoader.LookupString(-833880309);
        checkBox13.Size = new Size(72, 16);
        checkBox13.TabIndex = 80;
        checkBox13.Text = ResourceStringLoader.LookupString(-833880301);
        checkBox13.UseVisualStyleBackColor = true;
        label27.Anchor = AnchorStyles.Right;
        label27.AutoSize = true;
        label27.Location = new Point(446, 391);
        label27.Name = ResourceStringLoader.LookupString(-833880224);
        label27.Size = new Size(53, 12);
        label27.TabIndex = 67;
        label27.Text = ResourceStringLoader.LookupString(-833880204);
        comboBox19.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox19.FormattingEnabled = true;
        comboBox19.Location = new Point(505, 387);
        comboBox19.Name = ResourceStringLoader.LookupString(-833880251);
        comboBox19.Size = new Size(100, 20);
        comboBox19.TabIndex = 5;
        label28.Anchor = AnchorStyles.Right;
        label28.AutoSize = true;
        label28.Location = new Point(553, 921);
        label28.Name = ResourceStringLoader.LookupString(-833880151);
        label28.Size = new Size(77, 12);
        label28.TabIndex = 67;
        label28.Text = ResourceStringLoader.LookupString(-833880156);
        comboBox20.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox20.FormattingEnabled = true;
        comboBox20.Location = new Point(636, 917);
        comboBox20.Name = ResourceStringLoader.LookupString(-833880183);
        comboBox20.Size = new Size(100, 20);
        comboBox20.TabIndex = 5;
        checkBox9.Anchor = AnchorStyles.Right;
        checkBox9.AutoSize = true;
        checkBox9.CheckAlign = ContentAlignment.MiddleRight;
        checkBox9.Location = new Point(170, 893);
        checkBox9.Name = ResourceStringLoader.LookupString(-833880188);
        checkBox9.Size = new Size(66, 16);
        checkBox9.TabIndex = 6;
        checkBox9.Text = ResourceStringLoader.LookupString(-833880172);
        checkBox9.UseVisualStyleBackColor = true;
        checkBox3.Anchor = AnchorStyles.Right;
        checkBox3.AutoSize = true;
        checkBox3.CheckAlign = ContentAlignment.MiddleRight;
        checkBox3.Location = new Point(140, 867);
        checkBox3.Name = ResourceStringLoader.LookupString(-833880089);
        checkBox3.Size = new Size(96, 16);
        checkBox3.TabIndex = 5;
        checkBox3.Text = ResourceStringLoader.LookupString(-833880127);
        checkBox3.UseVisualStyleBackColor = true;
        checkBox2.Anchor = AnchorStyles.Right;
        checkBox2.AutoSize = true;
        checkBox2.CheckAlign = ContentAlignment.MiddleRight;
        checkBox2.Location = new Point(140, 840);
        checkBox2.Name = ResourceStringLoader.LookupString(-833880110);
        checkBox2.Size = new Size(96, 16);
        checkBox2.TabIndex = 4;
        checkBox2.Text = ResourceStringLoader.LookupString(-833880538);
        checkBox2.UseVisualStyleBackColor = true;
        checkBox1.Anchor = AnchorStyles.Right;
        checkBox1.AutoSize = true;
        checkBox1.CheckAlign = ContentAlignment.MiddleRight;
        checkBox1.Location = new Point(140, 813);
        checkBox1.Name = ResourceStringLoader.LookupString(-833880565);
        checkBox1.Size = new Size(96, 16);
        checkBox1.TabIndex = 3;
        checkBox1.Text = ResourceStringLoader.LookupString(-833880556);
        checkBox1.UseVisualStyleBackColor = true;
        checkBox1.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
        modeLabel.Anchor = AnchorStyles.Right;
        modeLabel.AutoSize = true;
        modeLabel.Location = new Point(446, 27);
        modeLabel.Name = ResourceStringLoader.LookupString(-833880455);
        modeLabel.Size = new Size(53, 12);
        modeLabel.TabIndex = 81;
        modeLabel.Text = ResourceStringLoader.LookupString(-833880500);
        tableLayoutPanel1.SetColumnSpan(modeComboBox, 2);
        modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        modeComboBox.FormattingEnabled = true;
        modeComboBox.Location = new Point(505, 23);
        modeComboBox.Name = ResourceStringLoader.LookupString(-833880483);
        modeComboBox.Size = new Size(150, 20);
        modeComboBox.TabIndex = 82;
        modeComboBox.SelectedIndexChanged += new EventHandler(modeComboBox_SelectedIndexChanged);
        firstToneTypeLabel.Anchor = AnchorStyles.Right;
        firstToneTypeLabel.AutoSize = true;
        firstToneTypeLabel.Location = new Point(183, 659);
        firstToneTypeLabel.Name = ResourceStringLoader.LookupString(-833880416);
        firstToneTypeLabel.Size = new Size(53, 12);
        firstToneTypeLabel.TabIndex = 83;
        firstToneTypeLabel.Text = ResourceStringLoader.LookupString(-833880393);
        secondToneTypeLabel.Anchor = AnchorStyles.Right;
        secondToneTypeLabel.AutoSize = true;
        secondToneTypeLabel.Location = new Point(589, 659);
        secondToneTypeLabel.Name = ResourceStringLoader.LookupString(-833880444);
        secondToneTypeLabel.Size = new Size(41, 12);
        secondToneTypeLabel.TabIndex = 84;
        secondToneTypeLabel.Text = ResourceStringLoader.LookupString(-833880425);
        firstToneTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        firstToneTypeComboBox.FormattingEnabled = true;
        firstToneTypeComboBox.Location = new Point(242, 655);
        firstToneTypeComboBox.Name = ResourceStringLoader.LookupString(-833880350);
        firstToneTypeComboBox.Size = new Size(150, 20);
        firstToneTypeComboBox.TabIndex = 85;
        secondToneTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        secondToneTypeComboBox.FormattingEnabled = true;
        secondToneTypeComboBox.Location = new Point(636, 655);
        secondToneTypeComboBox.Name = ResourceStringLoader.LookupString(-833880375);
        secondToneTypeComboBox.Size = new Size(150, 20);
        secondToneTypeComboBox.TabIndex = 86;
        checkBox15.Anchor = AnchorStyles.Right;
        checkBox15.AutoSize = true;
        checkBox15.CheckAlign = ContentAlignment.MiddleRight;
        checkBox15.Location = new Point(403, 435);
        checkBox15.Name = ResourceStringLoader.LookupString(-833880360);
        checkBox15.Size = new Size(96, 16);
        checkBox15.TabIndex = 87;
        checkBox15.Text = ResourceStringLoader.LookupString(-833881809);
        checkBox15.UseVisualStyleBackColor = true;
        checkBox16.Anchor = AnchorStyles.Right;
        checkBox16.AutoSize = true;
        checkBox16.CheckAlign = ContentAlignment.MiddleRight;
        checkBox16.Location = new Point(403, 457);
        checkBox16.Name = ResourceStringLoader.LookupString(-833881808);
        checkBox16.Size = new Size(96, 16);
        checkBox16.TabIndex = 88;
        checkBox16.Text = ResourceStringLoader.LookupString(-833881842);
        checkBox16.UseVisualStyleBackColor = true;
        checkBox16.CheckedChanged += new EventHandler(checkBox16_CheckedChanged);
        label32.Anchor = AnchorStyles.Right;
        label32.AutoSize = true;
        label32.Location = new Point(470, 509);
        label32.Name = ResourceStringLoader.LookupString(-833881833);
        label32.Size = new Size(29, 12);
        label32.TabIndex = 89;
        label32.Text = ResourceStringLoader.LookupString(-833881754);
        label33.Anchor = AnchorStyles.Right;
        label33.AutoSize = true;
        label33.Location = new Point(398, 535);
        label33.Name = ResourceStringLoader.LookupString(-833881741);
        label33.Size = new Size(101, 12);
        label33.TabIndex = 90;
        label33.Text = ResourceStringLoader.LookupString(-833881775);
        label34.Anchor = AnchorStyles.Right;
        label34.AutoSize = true;
        label34.Location = new Point(434, 561);
        label34.Name = ResourceStringLoader.LookupString(-833881690);
        label34.Size = new Size(65, 12);
        label34.TabIndex = 91;
        label34.Text = ResourceStringLoader.LookupString(-833881713);
        comboBox24.FormattingEnabled = true;
        comboBox24.Location = new Point(505, 505);
        comboBox24.Name = ResourceStringLoader.LookupString(-833881698);
        comboBox24.Size = new Size(100, 20);
        comboBox24.TabIndex = 94;
        comboBox24.SelectedIndexChanged += new EventHandler(comboBox24_SelectedIndexChanged);
        comboBox25.FormattingEnabled = true;
        comboBox25.Location = new Point(505, 531);
        comboBox25.Name = ResourceStringLoader.LookupString(-833881631);
        comboBox25.Size = new Size(100, 20);
        comboBox25.TabIndex = 95;
        comboBox26.FormattingEnabled = true;
        comboBox26.Location = new Point(505, 557);
        comboBox26.Name = ResourceStringLoader.LookupString(-833881649);
        comboBox26.Size = new Size(100, 20);
        comboBox26.TabIndex = 96;
        label35.Anchor = AnchorStyles.Right;
        label35.AutoSize = true;
        label35.Location = new Point(410, 483);
        label35.Name = ResourceStringLoader.LookupString(-833881644);
        label35.Size = new Size(89, 12);
        label35.TabIndex = 97;
        label35.Text = ResourceStringLoader.LookupString(-833882055);
        comboBox27.FormattingEnabled = true;
        comboBox27.Location = new Point(505, 479);
        comboBox27.Name = ResourceStringLoader.LookupString(-833882100);
        comboBox27.Size = new Size(121, 20);
        comboBox27.TabIndex = 98;
        checkBox17.Anchor = AnchorStyles.Right;
        checkBox17.AutoSize = true;
        checkBox17.CheckAlign = ContentAlignment.MiddleRight;
        checkBox17.Location = new Point(451, 413);
        checkBox17.Name = ResourceStringLoader.LookupString(-833882095);
        checkBox17.Size = new Size(48, 16);
        checkBox17.TabIndex = 99;
        checkBox17.Text = ResourceStringLoader.LookupString(-833882002);
        checkBox17.UseVisualStyleBackColor = true;
        titleLabel.BackColor = Color.Silver;
        titleLabel.Dock = DockStyle.Top;
        titleLabel.Font = new Font(ResourceStringLoader.LookupString(-833885330), 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        titleLabel.Location = new Point(0, 0);
        titleLabel.Name = ResourceStringLoader.LookupString(-833885318);
        titleLabel.Size = new Size(663, 21);
        titleLabel.TabIndex = 0;
        titleLabel.Text = ResourceStringLoader.LookupString(-833881989);
        titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Controls.Add(tableLayoutPanel1);
        Controls.Add(titleLabel);
        DoubleBuffered = true;
        Name = ResourceStringLoader.LookupString(-833881996);
        Size = new Size(663, 1021);
        Load += new EventHandler(SignalConfigPanel_Load);
        Validated += new EventHandler(SignalConfigPanel_Validated);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ((ISupportInitialize)numericUpDown1).EndInit();
        ((ISupportInitialize)timeoutUpDown).EndInit();
        ((ISupportInitialize)numericUpDown3).EndInit();
        ((ISupportInitialize)numericUpDown4).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
