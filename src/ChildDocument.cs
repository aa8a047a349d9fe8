using System.IO;
using System.Windows.Forms;

/// <summary>
/// The project window: a document's model as its heading, its channels listed by zone, and room
/// for the channel editor. Its title is its file name.
/// </summary>
public sealed class ChildDocument : Form
{
    private ConfigDocument document;
    private string fileName;
    private TitleBanner banner;
    private TreeView channelTree;
    private Panel editorPanel;

    public ChildDocument(ConfigDocument document)
    {
        this.document = document;
        this.banner = new TitleBanner();
        this.banner.Dock = DockStyle.Top;
        this.banner.Height = 24;
        this.channelTree = new TreeView();
        this.channelTree.Dock = DockStyle.Left;
        this.channelTree.Width = 200;
        this.channelTree.AfterSelect += this.channelTree_AfterSelect;
        this.editorPanel = new Panel();
        this.editorPanel.Dock = DockStyle.Fill;
        this.Controls.Add(this.editorPanel);
        this.Controls.Add(this.channelTree);
        this.Controls.Add(this.banner);
        FontHelper.ApplyDefaultFont(this.Controls);
        this.Width = 640;
        this.Height = 480;
    }

    public ConfigDocument GetDocument()
    {
        return this.document;
    }

    public string GetFileName()
    {
        return this.fileName;
    }

    public void SetFileName(string value)
    {
        this.fileName = value;
        this.Text = Path.GetFileName(value);
    }

    /// <summary>
    /// Shows the document: the model's name as heading and its channels by zone.
    /// </summary>
    public void ShowDocument()
    {
        ProjectData project = this.document.Project();
        this.banner.SetCaption(project.Identity().GetBackend().ProductName);
        this.channelTree.BeginUpdate();
        this.channelTree.Nodes.Clear();
        foreach (Channel zone in project.Zones())
        {
            TreeNode zoneNode = this.channelTree.Nodes.Add(zone.Name);
            foreach (ChannelEntry entry in zone.GetEntries())
            {
                zoneNode.Nodes.Add(string.Format("{0} {1}", entry.GetId(), entry.Tag)).Tag = entry;
            }
            zoneNode.Expand();
        }
        this.channelTree.EndUpdate();
    }

    /// <summary>
    /// Opens the selected channel in a channel editor built for its mode.
    /// </summary>
    private void channelTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        ChannelEntry entry = e.Node.Tag as ChannelEntry;
        if (entry == null)
        {
            return;
        }
        while (this.editorPanel.Controls.Count > 0)
        {
            this.editorPanel.Controls[0].Dispose();
        }
        SignalConfigPanel panel = new SignalConfigPanel(entry.Type, ref this.document);
        panel.Dock = DockStyle.Fill;
        this.editorPanel.Controls.Add(panel);
        panel.SetSettings(entry);
    }
}
