/*
 * Drives SignalConfigPanel the way its form would, but through reflection. Each test makes a
 * document of the first model group's first band and takes a channel from it. Open puts the panel
 * on a shown host form and loads the channel. The test then sets private controls or rules fields
 * and invokes private handlers and save methods by name, and checks what reached the ChannelEntry.
 * The string names must match the panel's private members: after a rename, GetField or GetMethod
 * returns null and the test fails with a NullReferenceException.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ChannelEditorTests
{
    /// <summary>
    /// Passing true gives the project a zone of default channels, which NewChannel takes its entry
    /// from.
    /// </summary>
    private static ConfigDocument NewDocument()
    {
        ModelDescriptor model = ModelCatalog.GetFirstGroup();
        return ConfigDocument.Create(model, model.GetRanges()[0], true);
    }

    /// <summary>
    /// Reads a private instance field of the panel; the cast throws if the field holds a different
    /// type than T.
    /// </summary>
    private static T Get<T>(SignalConfigPanel panel, string name)
    {
        return (T)typeof(SignalConfigPanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
    }

    /// <summary>
    /// Invokes a private instance method; an exception thrown inside it reaches the test wrapped in
    /// a TargetInvocationException.
    /// </summary>
    private static void Call(SignalConfigPanel panel, string name, params object[] args)
    {
        typeof(SignalConfigPanel).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, args);
    }

    // Builds the editor for the channel's mode as the project window does, and shows the channel.
    private static SignalConfigPanel Open(ConfigDocument document, ChannelEntry entry, Form host)
    {
        // The panel is built for entry.Type, so a test must set the channel's type before calling
        // Open.
        SignalConfigPanel panel = new SignalConfigPanel(entry.Type, ref document);
        host.Controls.Add(panel);
        // The form is shown before SetSettings, so the channel is loaded into controls that live
        // on a displayed form.
        host.Show();
        panel.SetSettings(entry);
        return panel;
    }

    /// <summary>
    /// 9999 lies above the band, so in each mode the saved frequency must be clamped to the upper
    /// edge of the identity's fallback range, and the channel's mode must not change.
    /// </summary>
    [Theory]
    [InlineData(SignalTypes.Digital)]
    [InlineData(SignalTypes.Analog)]
    [InlineData(SignalTypes.DigitalCompAnalog)]
    public void FrequencyEditLandsInTheChannelClampedToTheBandInEachMode(SignalTypes kind)
    {
        ConfigDocument document = NewDocument();
        ChannelEntry entry = NewChannel(document, kind);
        using (Form host = new Form())
        {
            SignalConfigPanel panel = Open(document, entry, host);
            TextBox frequency = Get<TextBox>(panel, "firstFrequencyTextBox");
            frequency.Text = "9999";
            // Validating runs first and OnValidated after it, in the order WinForms raises them
            // when focus leaves the box.
            Call(panel, "frequencyTextBox_Validating", frequency, new CancelEventArgs());
            Call(panel, "OnValidated", EventArgs.Empty);
            Assert.Equal((decimal)document.Project().Identity().GetFallbackRange().Upper(), entry.GetFirstFrequency());
            Assert.Equal(kind, entry.Type);
        }
    }

    /// <summary>
    /// Replaces a private field, here the rules objects, after Open, so only the later save call
    /// sees the test's rules.
    /// </summary>
    private static void Set(SignalConfigPanel panel, string name, object value)
    {
        typeof(SignalConfigPanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, value);
    }

    /// <summary>
    /// Changes the type of the document's own first entry in place, so what the panel saves can be
    /// read back from the same object.
    /// </summary>
    private static ChannelEntry NewChannel(ConfigDocument document, SignalTypes kind)
    {
        ChannelEntry entry = document.Project().Zones().First().GetEntries()[0];
        entry.Type = kind;
        return entry;
    }

    // A model whose digital channels offer the code list and the switch that drops its key 1.
    private sealed class KeyedCodeRules : DefaultFeatures
    {
        public override bool __n694e6c0ccae81a70246ece0b() { return true; }
        public override bool IsFeature20Enabled() { return true; }
    }

    // A model whose analog channels have tones but not the switch beside the second tone.
    private sealed class ToneRules : FeatureFlagsBase
    {
        public override bool HasTones() { return true; }
        public override TextHelper GetTextHelper() { return new EnabledCustomizer(); }
    }

    /// <summary>
    /// With DisplayMember and ValueMember set, SelectedValue 2 picks the entry whose Key is 2, and
    /// the saved value must be that key rather than a list position.
    /// </summary>
    [Fact]
    public void CodeListSavesTheKeyOfTheChosenEntry()
    {
        ConfigDocument document = NewDocument();
        ChannelEntry entry = NewChannel(document, SignalTypes.Digital);
        using (Form host = new Form())
        {
            SignalConfigPanel panel = Open(document, entry, host);
            // SetSettings has already run with the panel's own rules, so KeyedCodeRules affects
            // only the save.
            Set(panel, "digitalRules", new KeyedCodeRules());
            ComboBox codes = Get<ComboBox>(panel, "comboBox7");
            codes.DisplayMember = "Value";
            codes.ValueMember = "Key";
            Get<CheckBox>(panel, "checkBox14").Checked = true;
            codes.SelectedValue = 2;
            Call(panel, "saveDigitalSettings");
            Assert.Equal(2, entry.GetValue01());
        }
    }

    /// <summary>
    /// Selecting the third second-tone type (index 2) must be saved as type 2.
    /// </summary>
    [Fact]
    public void AnalogSecondToneTypeIsSavedWithTheTones()
    {
        ConfigDocument document = NewDocument();
        ChannelEntry entry = NewChannel(document, SignalTypes.Analog);
        using (Form host = new Form())
        {
            SignalConfigPanel panel = Open(document, entry, host);
            Set(panel, "analogRules", new ToneRules());
            Get<ComboBox>(panel, "secondToneTypeComboBox").SelectedIndex = 2;
            Call(panel, "saveAnalogSettings");
            Assert.Equal(2, entry.GetSecondToneType());
        }
    }

    /// <summary>
    /// The first tone is set before the panel opens; loading the channel must keep "67.0" and leave
    /// the second tone set to something other than TextHelper.NoTone.
    /// </summary>
    [Fact]
    public void MixedFirstToneIsKeptWhenOnlyTheSecondIsUnset()
    {
        ConfigDocument document = NewDocument();
        ChannelEntry entry = NewChannel(document, SignalTypes.DigitalCompAnalog);
        entry.SetFirstTone("67.0");
        using (Form host = new Form())
        {
            Open(document, entry, host);
            Assert.Equal("67.0", entry.GetFirstTone());
            Assert.NotEqual(TextHelper.NoTone, entry.GetSecondTone());
        }
    }

    [Fact]
    public void MixedToneBoxesFollowTheMixedRules()
    {
        // The AnalogCompDigital mode is used here.
        ConfigDocument document = NewDocument();
        ChannelEntry entry = NewChannel(document, SignalTypes.AnalogCompDigital);
        using (Form host = new Form())
        {
            SignalConfigPanel panel = Open(document, entry, host);
            ComboBox firstTone = Get<ComboBox>(panel, "firstToneComboBox");
            // Lower-case input with a short code, "d23n", must be rewritten on validation as
            // "D023N": upper case, with the number padded to three digits.
            firstTone.Text = "d23n";
            Call(panel, "toneComboBox_Validating", firstTone, new CancelEventArgs());
            Assert.Equal("D023N", firstTone.Text);
            // The apply-offset handler is called with a null sender and must copy the first tone
            // into the second tone box.
            Call(panel, "applyOffsetButton_Click", null, EventArgs.Empty);
            Assert.Equal("D023N", Get<ComboBox>(panel, "secondToneComboBox").Text);
        }
    }
}
