/*
 * Dialog that lets the user pick a model and one of that model's ranges, in either an add mode or
 * an edit mode. On Load it applies the default font, fills the captions from text ids and binds
 * the model list. In add mode, choosing a model rebinds the range list and preselects a default
 * range. In edit mode, the incoming model and range are preselected and the range list is locked.
 * OK persists both indices to Settings and exposes the choice through GetModel and GetRange;
 * Cancel clears both.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ModelSelectionForm : System.Windows.Forms.Form {
    /// <summary>
    /// Holds the edited model on entry, the chosen one after OK, and null after Cancel.
    /// </summary>
    private ModelDescriptor model;
    private Dimensions range;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label modelLabel;
    private System.Windows.Forms.Label rangeLabel;
    private System.Windows.Forms.ComboBox modelComboBox;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.ComboBox rangeComboBox;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button okButton;

    /// <summary>
    /// Decides add or edit behavior; only the edit constructor clears it, and both the range
    /// handler and LoadModels branch on it.
    /// </summary>
    private bool isAdding = true;

    // The 'Add' ctor
    public ModelSelectionForm() {
        InitializeComponent();
    }

    // The 'Edit' ctor
    public ModelSelectionForm(ModelDescriptor model, Dimensions range) {
        InitializeComponent();

        this.isAdding = false;
        this.model = model;
        this.range = range;
    }

    public ModelDescriptor GetModel() {
        return this.model;
    }

    public Dimensions GetRange() {
        return this.range;
    }

    /// <summary>
    /// Order matters: texts depend on isAdding, and LoadModels binds data that raises
    /// ModelComboBox_SelectedIndexChanged.
    /// </summary>
    private void ModelSelectionForm_Load(object sender, System.EventArgs e) {

        this.ApplyFont();
        this.ApplyTexts();
        this.LoadModels();
    }

    private void ApplyFont() {
        try {
            // Skips the control walk when the form already uses the default font; any failure is
            // swallowed so Load still goes on to set texts and models.
            if(this.Font == FontHelper.DefaultFont()) {
                return;
            }

            FontHelper.ApplyDefaultFont(this.Controls);
        } catch { }
    }

    private void ApplyTexts() {

        // Re-enters itself on the UI thread when called from another thread, since control texts
        // must be set on the thread that owns the handle.
        if(this.InvokeRequired) {
            this.Invoke(new MethodInvoker(this.ApplyTexts));
            return;
        }

        if(!this.IsHandleCreated) {
            return;
        }

        this.SuspendLayout();

        // The caption id differs between add and edit mode; the label and button ids are the same
        // for both.
        if(this.isAdding) {
            this.Text = DeviceFinder.GetText(4608);
        } else {
            this.Text = DeviceFinder.GetText(4611);
        }

        this.modelLabel.Text = DeviceFinder.GetText(4609);
        this.rangeLabel.Text = DeviceFinder.GetText(4610);
        this.okButton.Text = DeviceFinder.GetText(5120);
        this.cancelButton.Text = DeviceFinder.GetText(5121);

        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void LoadModels() {
        this.modelComboBox.DisplayMember = ResourceStringLoader.LookupString(-833912595);
        this.modelComboBox.DataSource = ModelCatalog.SortedGroups();

        if(this.isAdding) {
            // Restores the last saved model index only when it is still within the list, e.g. a
            // saved 3 with three items is ignored and the default selection stays.
            if(this.modelComboBox.Items.Count > Settings.Default.LastModel) {
                this.modelComboBox.SelectedIndex = Settings.Default.LastModel;
            }
            return;
        }

        // FindString matches the first item whose display text starts with ProductName; -1 leaves
        // the combo's default selection in place.
        int index = this.modelComboBox.FindString(this.model.ProductName);

        if(index != -1) {
            this.modelComboBox.SelectedIndex = index;
        }

        this.rangeComboBox.DisplayMember = ResourceStringLoader.LookupString(-833912577);
        // Ranges come from the edited model rather than from the selection, because the event
        // handler exits early in edit mode.
        this.rangeComboBox.DataSource = this.model.GetRanges();

        index = this.rangeComboBox.FindString(this.range.Description);
        this.rangeComboBox.SelectedIndex = index;
        // Locks the range so an edit can only change the model, not the range.
        this.rangeComboBox.Enabled = false;
    }

    private void ModelComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {

        // In edit mode the range list is bound once in LoadModels, so selection changes must not
        // rebind it.
        if(!this.isAdding) {
            return;
        }

        if(this.modelComboBox.SelectedItem is ModelDescriptor) {
            ModelDescriptor selected = this.modelComboBox.SelectedItem as ModelDescriptor;

            if(selected == null) {
                this.rangeComboBox.DataSource = null;
                return;
            }

            this.rangeComboBox.DisplayMember = ResourceStringLoader.LookupString(-833912577);
            this.rangeComboBox.DataSource = selected.GetRanges();

            // Picks a default range index by matching product name against the catalog's first
            // three groups (0, 1 or 2); any other model falls back to index 0, so it needs at
            // least one range.
            if(selected.ProductName == ModelCatalog.GetFirstGroup().ProductName) {
                this.rangeComboBox.SelectedIndex = 0;
                return;
            }

            if(selected.ProductName == ModelCatalog.GetSecondGroup().ProductName) {
                this.rangeComboBox.SelectedIndex = 1;
                return;
            }

            if(selected.ProductName == ModelCatalog.GetThirdGroup().ProductName) {
                this.rangeComboBox.SelectedIndex = 2;
                return;
            }

            this.rangeComboBox.SelectedIndex = 0;
        }
    }

    private void OkButton_Click(object sender, System.EventArgs e) {

        // Both combos must hold items of the expected types; otherwise the fields and Settings
        // stay unchanged and the dialog stays open with an error message.
        if(this.modelComboBox.SelectedItem is ModelDescriptor && this.rangeComboBox.SelectedItem is Dimensions) {
            this.model = (ModelDescriptor)this.modelComboBox.SelectedItem;
            this.range = (Dimensions)this.rangeComboBox.SelectedItem;

            // Saved indices let the next add dialog restore the model selection through
            // LoadModels.
            Settings.Default.LastModel = this.modelComboBox.SelectedIndex;
            Settings.Default.LastRange = this.rangeComboBox.SelectedIndex;
            Settings.Default.Save();

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        } else {
            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5656));
        }
    }

    private void CancelButton_Click(object sender, System.EventArgs e) {
        // Clearing the fields makes GetModel and GetRange return null after Cancel even in edit
        // mode.
        this.model = null;
        this.range = null;
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Close();
    }

    protected override void Dispose(bool disposing) {
        // The components container is disposed only when disposing is true and only if it was
        // created.
        if(disposing && (this.components != null)) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a five-by-five table whose outer columns take 50% each to center the middle
    /// columns, with fixed 20-pixel spacer rows at 0 and 3; control names and default texts come
    /// from string lookups.
    /// </summary>
    private void InitializeComponent() {
        this.modelLabel = new System.Windows.Forms.Label();
        this.rangeLabel = new System.Windows.Forms.Label();
        this.modelComboBox = new System.Windows.Forms.ComboBox();
        this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.cancelButton = new System.Windows.Forms.Button();
        this.rangeComboBox = new System.Windows.Forms.ComboBox();
        this.okButton = new System.Windows.Forms.Button();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // modelLabel
        // 
        this.modelLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.modelLabel.AutoSize = true;
        this.modelLabel.Location = new System.Drawing.Point(77, 27);
        this.modelLabel.Name = ResourceStringLoader.LookupString(-833882042);
        this.modelLabel.Size = new System.Drawing.Size(35, 12);
        this.modelLabel.TabIndex = 0;
        this.modelLabel.Text = ResourceStringLoader.LookupString(-833912639);
        // 
        // rangeLabel
        // 
        this.rangeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.rangeLabel.AutoSize = true;
        this.rangeLabel.Location = new System.Drawing.Point(23, 53);
        this.rangeLabel.Name = ResourceStringLoader.LookupString(-833912612);
        this.rangeLabel.Size = new System.Drawing.Size(89, 12);
        this.rangeLabel.TabIndex = 1;
        this.rangeLabel.Text = ResourceStringLoader.LookupString(-833912028);
        this.rangeLabel.Visible = false;
        // 
        // modelComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.modelComboBox, 2);
        this.modelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.modelComboBox.FormattingEnabled = true;
        this.modelComboBox.Location = new System.Drawing.Point(118, 23);
        this.modelComboBox.Name = ResourceStringLoader.LookupString(-833912063);
        this.modelComboBox.Size = new System.Drawing.Size(150, 20);
        this.modelComboBox.TabIndex = 0;
        this.modelComboBox.SelectedIndexChanged += new System.EventHandler(this.ModelComboBox_SelectedIndexChanged);
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.AutoSize = true;
        this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel.ColumnCount = 5;
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel.Controls.Add(this.cancelButton, 3, 4);
        this.tableLayoutPanel.Controls.Add(this.modelLabel, 1, 1);
        this.tableLayoutPanel.Controls.Add(this.rangeLabel, 1, 2);
        this.tableLayoutPanel.Controls.Add(this.modelComboBox, 2, 1);
        this.tableLayoutPanel.Controls.Add(this.rangeComboBox, 2, 2);
        this.tableLayoutPanel.Controls.Add(this.okButton, 1, 4);
        this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel.Name = ResourceStringLoader.LookupString(-833912034);
        this.tableLayoutPanel.RowCount = 5;
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.Size = new System.Drawing.Size(291, 107);
        this.tableLayoutPanel.TabIndex = 0;
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.AutoSize = true;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(193, 95);
        this.cancelButton.Name = ResourceStringLoader.LookupString(-833897284);
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 3;
        this.cancelButton.Text = ResourceStringLoader.LookupString(-833911967);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // rangeComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.rangeComboBox, 2);
        this.rangeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.rangeComboBox.FormattingEnabled = true;
        this.rangeComboBox.Location = new System.Drawing.Point(118, 49);
        this.rangeComboBox.Name = ResourceStringLoader.LookupString(-833911950);
        this.rangeComboBox.Size = new System.Drawing.Size(150, 20);
        this.rangeComboBox.TabIndex = 1;
        this.rangeComboBox.Visible = false;
        // 
        // okButton
        // 
        this.okButton.AutoSize = true;
        this.tableLayoutPanel.SetColumnSpan(this.okButton, 2);
        this.okButton.Location = new System.Drawing.Point(23, 95);
        this.okButton.Name = ResourceStringLoader.LookupString(-833897399);
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 2;
        this.okButton.Text = ResourceStringLoader.LookupString(-833911974);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // ModelSelectionForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ClientSize = new System.Drawing.Size(291, 107);
        this.ControlBox = false;
        this.Controls.Add(this.tableLayoutPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Name = ResourceStringLoader.LookupString(-833911889);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = ResourceStringLoader.LookupString(-833911876);
        this.Load += new System.EventHandler(this.ModelSelectionForm_Load);

        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
