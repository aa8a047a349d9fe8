/*
 * Exercises the radio jobs with a StandInRadio as the link. Connect makes the radio from a
 * project's identity, a fixed serial and a password, opens its link, and sets the program's
 * encryption key from the same password so both ends decrypt each other. The tests then call
 * CodeplugProtocol directly, or LoginForm and ProgressForm private methods by reflection, the way
 * the job's worker would. Steps that end in a modal message box run inside WithMessagesClosed. The
 * radio's RecordCount, Aborted and FirmwareImage show what reached it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The radio jobs behind the licence check (whose stand-in refuses every check): each test calls
// what the job's worker calls after the check, with the stand-in radio as the link.
public class RadioTests
{
    /// <summary>
    /// Used both as the radio's password and as the program's key, so the two ciphers match.
    /// </summary>
    private const string Password = "1234";
    /// <summary>
    /// The radio returns this value when asked for its serial, so the read-back test expects
    /// exactly it.
    /// </summary>
    private const string Serial = "0123456789ABCDEF0123456789ABCDEF";

    /// <summary>
    /// model and band are indexes into ModelCatalog.SortedGroups and into that group's ranges.
    /// </summary>
    private static ConfigDocument NewProject(int model, int band)
    {
        ModelDescriptor descriptor = ModelCatalog.SortedGroups()[model];
        ConfigDocument doc = ConfigDocument.Create(descriptor, descriptor.GetRanges()[band], true);
        doc.Project().Identity().SetPassword(Password);
        return doc;
    }

    private static StandInRadio Connect(ConfigDocument model)
    {
        // Gives CodeplugProtocol a port name only when none is set, so an existing setting is left
        // as it is.
        if (!CodeplugProtocol.IsPortNameSet())
            Settings.Default.PortName = "stand-in";
        StandInRadio radio = new StandInRadio(model.Project().Identity(), Serial, Password, FieldTags.GreetingReply());
        // On StandInRadio, Close marks the link open; without it every Send returns false.
        radio.Close();
        // The key comes from the same password as the radio's, so the radio can decrypt what the
        // program sends.
        CodeplugProtocol.SetEncryptionKey(Password);
        return radio;
    }

    // Runs a job that ends with the program's message box, closing each box as it opens and
    // keeping its text (a modal box would wait for a click forever).
    private static List<string> WithMessagesClosed(Action job)
    {
        // Every 50 ms a tick finds each open MessageBoxForm, records its private msgbox_text and
        // closes it. ToList copies the matches first, because closing a form changes
        // Application.OpenForms during the loop.
        List<string> shown = new List<string>();
        using (Timer timer = new Timer() { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            // The job runs on this thread. A WinForms Timer ticks only while messages are pumped,
            // so its ticks fire inside a modal box's own message loop and close it.
            job();
        }
        return shown;
    }

    private static object Call(LoginForm login, string method, params object[] args)
    {
        // Returns what the private method returns, boxed, for the caller to cast.
        return typeof(LoginForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, args);
    }

    private static FieldInfo Field(Type type, string name)
    {
        return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
    }

    // The write worker after the check: the write session, the radio's identity, then VerifyAndWrite.
    private static bool Write(LoginForm login, ChildDocument window, StandInRadio radio)
    {
        // Puts the window and link into the LoginForm fields where the worker would find them.
        Field(typeof(LoginForm), "m_Document").SetValue(login, window);
        Field(typeof(LoginForm), "m_Link").SetValue(login, radio);
        // On the write session text the radio marks a new write, so the first record that follows
        // clears the records it kept before.
        Assert.True(CodeplugProtocol.CheckWriteSession(radio));
        // ReadIdentity sends request 1, which the radio answers with the identity it was built
        // from.
        DeviceIdentity identity = CodeplugProtocol.ReadIdentity(radio);
        bool written = false;
        WithMessagesClosed(() => written = (bool)Call(login, "VerifyAndWrite", identity));
        return written;
    }

    [Fact]
    public void DocumentWrittenToTheRadioReadsBackWithTheSameValues()
    {
        ConfigDocument saved = NewProject(1, 1);
        saved.Project().GeneralSettings().DeviceName = "Base";
        saved.Project().ShortMessages().Entries().Add(new ShortMessageEntry { ID = 1, Text = "On my way" });
        saved.Project().Zones().First().GetEntries()[2].SetFirstFrequency(438.125m);
        StandInRadio radio = Connect(saved);
        using (ChildDocument window = new ChildDocument(saved))
        using (LoginForm login = new LoginForm() { Mode = ConnectionMode.PASSWORD })
            Assert.True(Write(login, window, radio));

        // The read side uses a fresh LoginForm in SETPASSWORD mode on the same radio, with
        // m_Password set as if typed.
        using (LoginForm login = new LoginForm() { Mode = ConnectionMode.SETPASSWORD })
        {
            Field(typeof(LoginForm), "m_Link").SetValue(login, radio);
            Field(typeof(LoginForm), "m_Password").SetValue(login, Password);
            Assert.True(CodeplugProtocol.CheckReadSession(radio));
            DeviceIdentity identity = CodeplugProtocol.ReadIdentity(radio);
            Assert.True(ModelCatalog.ContainsCode(identity.GetBackend().ModelCode));
            bool read = false;
            WithMessagesClosed(() => read = (bool)Call(login, "CreateSession", identity));
            Assert.True(read);
            // CreateSession leaves the read project in m_Config.
            ConfigDocument opened = (ConfigDocument)Field(typeof(LoginForm), "m_Config").GetValue(login);
            Assert.Equal(Serial, opened.Project().Identity().GetSerial());
            Assert.Equal(438.125m, opened.Project().Zones().First().GetEntries()[2].GetFirstFrequency());
            // The radio reports its own serial. Copying it into the saved project makes the byte
            // comparison hold only if everything else came back unchanged.
            saved.Project().Identity().SetSerial(Serial);
            Assert.Equal(ProjectFile.SerializeProject(saved), ProjectFile.SerializeProject(opened));
        }
    }

    [Fact]
    public void CounterAdvancesAfterEachRadioWritten()
    {
        ConfigDocument doc = NewProject(1, 1);
        StandInRadio radio = Connect(doc);
        using (ChildDocument window = new ChildDocument(doc))
        using (LoginForm login = new LoginForm() { Mode = ConnectionMode.PASSWORD })
        {
            // The counter panel belongs to the login form; Bind ties it to the document whose
            // identity it numbers.
            CounterPanel panel = (CounterPanel)Field(typeof(LoginForm), "m_CounterPanel").GetValue(login);
            panel.Bind(doc);
            ((CheckBox)Field(typeof(CounterPanel), "autoNumberCheckBox").GetValue(panel)).Checked = true;
            // File mode with one value loaded: this radio takes it, and the list then runs out.
            Field(typeof(CounterPanel), "valueList").SetValue(panel, new List<string> { "Unit 1" });
            ((CheckBox)Field(typeof(CounterPanel), "fileModeCheckBox").GetValue(panel)).Checked = true;
            // Turning on file mode must already put the only listed value into the identity's
            // description.
            Assert.Equal("Unit 1", doc.Project().Identity().GetDescription());
            int before = doc.Project().Identity().GetCounter();
            bool written = Write(login, window, radio);
            // The completion handler is called directly with the write result, and that is the
            // point where the counter advances and the value list moves on.
            Call(login, "BackgroundWorkerRunWorkerCompleted", login, new RunWorkerCompletedEventArgs(written, null, false));
            // A record count above zero shows the write reached the radio.
            Assert.True(radio.RecordCount > 0);
            Assert.Equal(before + 1, doc.Project().Identity().GetCounter());
            // The single value is used up, so no value is selected next.
            Assert.Equal(string.Empty, panel.GetSelectedValue());
        }
    }

    [Fact]
    public void ProjectWithoutZonesIsWrittenToTheRadio()
    {
        ModelDescriptor model = ModelCatalog.SortedGroups()[1];
        // With false the project has no zones, and the write must still succeed.
        ConfigDocument doc = ConfigDocument.Create(model, model.GetRanges()[1], false);
        StandInRadio radio = Connect(doc);
        using (ChildDocument window = new ChildDocument(doc))
        using (LoginForm login = new LoginForm() { Mode = ConnectionMode.PASSWORD })
            Assert.True(Write(login, window, radio));
    }

    [Fact]
    public void SerialRequestRefusedByTheRadioReadsNoSerial()
    {
        StandInRadio radio = Connect(NewProject(1, 1));
        // The program's key changes after Connect while the radio keeps "1234", so the radio
        // cannot decrypt the request and answers with a Nak.
        CodeplugProtocol.SetEncryptionKey("4321");
        string serial;
        Assert.False(CodeplugProtocol.TryReadSerialNumber(radio, out serial, true));
        // On failure the serial must be the empty string, not null.
        Assert.Equal(string.Empty, serial);
    }

    [Fact]
    public void LinkIsKeptWhileATransferRunsAndClosedWhenACheckEnds()
    {
        StandInRadio radio = Connect(NewProject(1, 1));
        using (System.Threading.ManualResetEvent transfer = new System.Threading.ManualResetEvent(false))
        using (LoginForm login = new LoginForm() { Mode = ConnectionMode.SETPASSWORD })
        {
            BackgroundWorker worker = new BackgroundWorker();
            // The worker blocks on the event, so the job counts as running while the form is
            // closed.
            worker.DoWork += (s, e) => transfer.WaitOne();
            Field(typeof(LoginForm), "m_BackgroundWorker").SetValue(login, worker);
            Field(typeof(LoginForm), "m_Link").SetValue(login, radio);
            worker.RunWorkerAsync();
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Call(login, "PasswordDlgFormClosing", login, closing);
            // Closing while the transfer runs must be cancelled and must leave the link open.
            Assert.True(closing.Cancel);
            Assert.True(radio.Open());
            // Releases the worker before the form is disposed.
            transfer.Set();
        }

        // ProgressForm is the licence-check window; its private completion handler is called
        // twice.
        MethodInfo completed = typeof(ProgressForm).GetMethod("backgroundWorker_RunWorkerCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
        using (ProgressForm check = new ProgressForm())
        {
            // The port could not be set up, so the check ends with no link.
            completed.Invoke(check, new object[] { check, new RunWorkerCompletedEventArgs(false, null, false) });
            Field(typeof(ProgressForm), "link").SetValue(check, radio);
            completed.Invoke(check, new object[] { check, new RunWorkerCompletedEventArgs(true, null, false) });
            // With the link set and a true result, the handler must close the link; on
            // StandInRadio, IsReady is what closes it.
            Assert.False(radio.Open());
        }
    }

    [Fact]
    public void RadioOfAnotherModelIsRefusedWithTheAbort()
    {
        ConfigDocument doc = NewProject(1, 1);
        // The radio takes its identity from the third model group, while the document belongs to
        // the second, so the write must fail.
        StandInRadio radio = Connect(NewProject(2, 0));
        using (ChildDocument window = new ChildDocument(doc))
        using (LoginForm login = new LoginForm() { Mode = ConnectionMode.PASSWORD })
            Assert.False(Write(login, window, radio));
        // Aborted means the program sent the radio a Nak, and a RecordCount of 0 means no records
        // were stored.
        Assert.True(radio.Aborted);
        Assert.Equal(0, radio.RecordCount);
    }

    [Fact]
    public void SelfTestGetsTheRadiosAnswer()
    {
        StandInRadio radio = Connect(NewProject(1, 1));
        // The greeting is recognised by its text and length, and the radio answers with one reply
        // byte.
        Assert.True(CodeplugProtocol.SendAsciiHello(radio));
        byte[] answer;
        // Size 0 takes all buffered output, so the answer must be exactly that one byte.
        Assert.True(radio.Receive(out answer, 0, false));
        Assert.Equal(new[] { FieldTags.GreetingReply() }, answer);
    }

    [Fact]
    public void FirmwareImageReachesTheRadioWhole()
    {
        StandInRadio radio = Connect(NewProject(1, 1));
        byte[] image = new byte[1000];
        // The fixed seed gives the same 1000 bytes on every run.
        new Random(5).NextBytes(image);
        bool sent = false;
        // The upload ends in a message box, so it runs inside WithMessagesClosed.
        WithMessagesClosed(() => sent = CodeplugProtocol.UploadFirmwareImage(null, image, radio, new BackgroundWorker() { WorkerReportsProgress = true }));
        Assert.True(sent);
        // The radio joins the chunks until it has the announced length, so equality shows nothing
        // was lost or duplicated.
        Assert.Equal(image, radio.FirmwareImage);
    }

    [Fact]
    public void FirmwareInLargerBlocksReachesTheRadioWhole()
    {
        StandInRadio radio = Connect(NewProject(1, 1));
        byte[] image = new byte[2500];
        new Random(6).NextBytes(image);
        // Called without WithMessagesClosed, so a modal box on this path would block the test.
        Assert.True(CodeplugProtocol.UploadBlocks(image, 0, radio, new BackgroundWorker() { WorkerReportsProgress = true }, 0, image.Length, true));
        Assert.Equal(image, radio.FirmwareImage);
    }
}
