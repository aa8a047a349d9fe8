/*
 * Builds the program's main MDI window and wires each menu entry to a job. Project file jobs go to
 * ProjectFile, reading and writing a radio run through a modal LoginForm, the connection check
 * runs through a modal ProgressForm, and a firmware upgrade runs on a background worker. Of the
 * radio jobs, only reading registers a session-ready handler, which opens the read document as a
 * project window.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The main window: an MDI container for the project windows, with a menu that starts each job
/// of the program.
/// </summary>
public sealed class MainForm : Form
{
    private readonly MenuStrip menu = new MenuStrip();
    private readonly ToolStripMenuItem fileMenu = new ToolStripMenuItem("&File");
    private readonly ToolStripMenuItem radioMenu = new ToolStripMenuItem("&Radio");
    private readonly ToolStripMenuItem windowMenu = new ToolStripMenuItem("&Window");

    public MainForm()
    {
        Text = Application.ProductName;
        IsMdiContainer = true;
        Width = 1024;
        Height = 720;
        fileMenu.DropDownItems.Add("&New...", null, (s, e) => ProjectFile.CreateNewProject(this));
        fileMenu.DropDownItems.Add("&Open...", null, (s, e) => ProjectFile.OpenProjectFile(this));
        fileMenu.DropDownItems.Add("&Save", null, (s, e) => ProjectFile.SaveActiveMdiChild(this));
        fileMenu.DropDownItems.Add("&Import...", null, (s, e) =>
        {
            string message;
            // ImportProjectFile reports a failure through its out message rather than showing it,
            // so the message is shown here, owned by this form.
            if (!ProjectFile.ImportProjectFile(this, out message))
                ErrorReporter.ShowMessage(this, message);
        });
        fileMenu.DropDownItems.Add("&Export...", null, (s, e) => ProjectFile.ExportActiveMdiChild(this));
        fileMenu.DropDownItems.Add(new ToolStripSeparator());
        fileMenu.DropDownItems.Add("E&xit", null, (s, e) => Close());
        radioMenu.DropDownItems.Add("&Read from radio...", null, (s, e) =>
        {
            using (LoginForm login = new LoginForm() { Mode = ConnectionMode.SETPASSWORD })
            {
                // The handler is registered before ShowDialog, so a document read during the modal
                // session is opened as a project window of this form.
                login.AddSessionReadyHandler(document => ProjectFile.ShowProjectWindow(this, document));
                login.ShowDialog(this);
            }
        });
        radioMenu.DropDownItems.Add("&Write to radio...", null, (s, e) =>
        {
            using (LoginForm login = new LoginForm() { Mode = ConnectionMode.PASSWORD })
                login.ShowDialog(this);
        });
        radioMenu.DropDownItems.Add("&Check connection...", null, (s, e) =>
        {
            using (ProgressForm check = new ProgressForm())
                check.ShowDialog(this);
        });
        radioMenu.DropDownItems.Add("&Upgrade firmware...", null, (s, e) => UpgradeFirmware());
        menu.Items.AddRange(new ToolStripItem[] { fileMenu, radioMenu, windowMenu });
        // The Window menu is given the WinForms list of open MDI children, though it starts
        // hidden.
        menu.MdiWindowListItem = windowMenu;
        windowMenu.Visible = false;
        // MainMenuStrip lets WinForms merge the menus of MDI child forms into this strip.
        MainMenuStrip = menu;
        Controls.Add(menu);
    }

    /// <summary>
    /// Sends the picked firmware image to the radio with CodeplugProtocol.UploadFirmwareImage, on a
    /// worker that reports its progress and sets the link's key from the radio's password first;
    /// the link is closed when the worker ends, and a failed upload is reported.
    /// </summary>
    private void UpgradeFirmware()
    {
        IRadioLink link;
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            // The license is checked after a file is picked but before the password is asked, so a
            // refusal costs no serial-port work.
            if (!LicenseValidator.CheckLicense())
            {
                ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5662));
                return;
            }
            string password;
            using (PasswordDialog passwordDialog = new PasswordDialog())
            {
                if (passwordDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                password = passwordDialog.GetPassword();
            }
            // The port is opened here on the UI thread, so a failure is reported before any worker
            // starts; the worker's closures then capture the open link.
            if (!CodeplugProtocol.OpenSerialPort(out link))
            {
                ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5659));
                return;
            }
            byte[] image = File.ReadAllBytes(dialog.FileName);
            BackgroundWorker worker = new BackgroundWorker() { WorkerReportsProgress = true };
            worker.DoWork += (s, e) =>
            {
                // The key is set on the worker before CheckFormAccess or the upload run.
                CodeplugProtocol.SetEncryptionKey(password);
                // The && stops at a refused access check, so the image is sent only after that
                // check passes; the combined bool becomes e.Result.
                e.Result = LicenseValidator.CheckFormAccess(this, link) && CodeplugProtocol.UploadFirmwareImage(this, image, link, worker);
            };
            worker.RunWorkerCompleted += (s, e) =>
            {
                // IsReady is the call that closes the port (see IRadioLink); it runs on the UI
                // thread whether the work succeeded, failed or threw.
                link.IsReady();
                // e.Error is tested first because reading e.Result of a worker that threw raises
                // an exception; a throw and a false result give the same message.
                if (e.Error != null || !(bool)e.Result)
                    ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5673));
            };
            // RunWorkerAsync returns at once, so the file dialog is disposed while the upload goes
            // on; the worker needs only the image bytes, password and link it captured.
            worker.RunWorkerAsync();
        }
    }
}
