using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ChannelEditorTests
{
    private static ConfigDocument NewDocument()
    {
        ModelDescriptor model = ModelCatalog.GetFirstGroup();
        return ConfigDocument.Create(model, model.GetRanges()[0], true);
    }

    private static T Get<T>(SignalConfigPanel panel, string name)
    {
        return (T)typeof(SignalConfigPanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
    }

    private static void Call(SignalConfigPanel panel, string name, params object[] args)
    {
        typeof(SignalConfigPanel).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, args);
    }

    // Builds the editor for the channel's mode as the project window does, and shows the channel.
    private static SignalConfigPanel Open(ConfigDocument document, ChannelEntry entry, Form host)
    {
        SignalConfigPanel panel = new SignalConfigPanel(entry.Type, ref document);
        host.Controls.Add(panel);
        host.Show();
        panel.SetSettings(entry);
        return panel;
    }

    private static void Validate(SignalConfigPanel panel, string control)
    {
        Call(panel, control == "textBox3" ? "textBox3_Validating" : "frequencyTextBox_Validating", Get<TextBox>(panel, control), new CancelEventArgs());
    }

    [Theory]
    [InlineData(SignalTypes.Digital)]
    [InlineData(SignalTypes.Analog)]
    [InlineData(SignalTypes.DigitalCompAnalog)]
    [InlineData(SignalTypes.AnalogCompDigital)]
    public void FrequencyEditLandsInTheChannelClampedToTheBandInEachMode(SignalTypes kind)
    {
        ConfigDocument document = NewDocument();
        ChannelEntry entry = document.Project().Zones().First().GetEntries()[0];
        entry.Type = kind;
        using (Form host = new Form())
        {
            SignalConfigPanel panel = Open(document, entry, host);
            Get<TextBox>(panel, "textBox1").Text = "9999";
            Validate(panel, "textBox1");
            Call(panel, "OnValidated", EventArgs.Empty);
            Assert.Equal((decimal)document.Project().Identity().GetFallbackPolicy().uh(), entry.GetAmount04());
            Assert.Equal(kind, entry.Type);
        }
    }
}
