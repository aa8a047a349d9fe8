using System;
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
            if (!ProjectFile.ImportProjectFile(this, out message))
                ErrorReporter.arg(this, message);
        });
        fileMenu.DropDownItems.Add("&Export...", null, (s, e) => ProjectFile.ExportActiveMdiChild(this));
        fileMenu.DropDownItems.Add(new ToolStripSeparator());
        fileMenu.DropDownItems.Add("E&xit", null, (s, e) => Close());
        menu.Items.AddRange(new ToolStripItem[] { fileMenu, radioMenu, windowMenu });
        menu.MdiWindowListItem = windowMenu;
        windowMenu.Visible = false;
        MainMenuStrip = menu;
        Controls.Add(menu);
    }
}
