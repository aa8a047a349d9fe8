/*
 * User control that keeps a running number and, optionally, a value picked from the lines of a
 * text file, writing both into the identity reached through the bound ConfigDocument's
 * Project().Identity(). Bind must come before Increment, Reset or any selection change, because
 * those use the document field. Load sets localized captions, creates the empty value list and
 * syncs which controls are enabled. Increment advances the number and, in file mode, the combo
 * selection, then UpdateSelection pushes both to the identity and the next-number label.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

public sealed class CounterPanel : UserControl
{
	private ConfigDocument document;

	private System.Collections.Generic.List<string> valueList;

	private int valueIndex;

	private int counter;

	private string selectedValue;

	/// <summary>
	/// True while this control changes the combo selection itself; the selection handler ignores
	/// events while it is set.
	/// </summary>
	private bool updating;

	/// <summary>
	/// Load reads this, so set it before the control loads: it hides the amount entry and forces
	/// auto numbering on.
	/// </summary>
	private bool manualMode;

	/// <summary>
	/// Counter value read at Bind; Reset returns to it.
	/// </summary>
	private int initialCounter;

	private string nextPrefix;

	private IContainer components;

	private GroupBox groupBox;

	private TableLayoutPanel layoutPanel;

	private Label amountLabel;

	private TextBox amountTextBox;

	private CheckBox autoNumberCheckBox;

	private CheckBox fileModeCheckBox;

	private Label nextNumberLabel;

	private Button resetButton;

	private ComboBox valueComboBox;

	public CounterPanel()
	{
		this.InitializeComponent();
	}

	public int GetCounter()
	{
		return this.counter;
	}

	public string GetSelectedValue()
	{
		return this.selectedValue;
	}

	public bool IsOverrideEnabled()
	{
		return false;
	}

	public void SetVisibility(bool visible)
	{
		this.valueComboBox.Visible = visible;
		this.fileModeCheckBox.Visible = visible;
		this.amountTextBox.Visible = visible;
		this.amountLabel.Visible = visible;
	}

	public bool GetManualMode()
	{
		return this.manualMode;
	}

	public void SetManualMode(bool value)
	{
		this.manualMode = value;
	}

	public bool GetFileMode()
	{
		return this.fileModeCheckBox.Checked;
	}

	public string GetValueText()
	{
		return this.amountTextBox.Text;
	}

	public void SetValueText(string value)
	{
		this.amountTextBox.Text = value;
	}

	private void CounterPanel_Load(object sender, System.EventArgs e)
	{
		bool visible = !this.manualMode;
		this.amountTextBox.Visible = visible;
		this.amountLabel.Visible = visible;
		if (this.manualMode)
		{
			this.autoNumberCheckBox.Checked = true;
		}
		this.valueList = new System.Collections.Generic.List<string>();
		this.groupBox.Text = DeviceFinder.GetText(4869);
		this.amountLabel.Text = DeviceFinder.GetText(1538);
		this.autoNumberCheckBox.Text = DeviceFinder.GetText(4870);
		this.nextPrefix = DeviceFinder.GetText(4871);
		this.resetButton.Text = DeviceFinder.GetText(4872);
		this.fileModeCheckBox.Text = DeviceFinder.GetText(4878);
		this.nextNumberLabel.Text = string.Empty;
		// Run once with null arguments to set enabled states for the current check state, since
		// the handler only fires when the value actually changes.
		this.AutoNumberCheckBox_CheckedChanged(null, null);
	}

	public void Bind(ConfigDocument document)
	{
		this.document = document;
		// Remembered so Reset can restore it; ApplyCounter also writes it back and shows it in the
		// label.
		this.initialCounter = document.Project().Identity().GetCounter();
		this.ApplyCounter(this.initialCounter);
		this.counter = document.Project().Identity().GetCounter();
	}

	public void Increment()
	{
		if (this.autoNumberCheckBox.Checked)
		{
			int num = this.counter + 1;
			// Values above 16776415 wrap to 1: 16776415 becomes 16776416, which exceeds the limit,
			// so the counter becomes 1.
			if (num > 16776415)
			{
				num = 1;
			}
			this.counter = num;
			// Set so the SelectedIndex assignment below does not reach UpdateSelection through the
			// selection handler; UpdateSelection runs once afterwards instead.
			this.updating = true;
			this.valueIndex++;
			if (this.fileModeCheckBox.Checked)
			{
				// Past the last loaded value nothing is selected, so no value is used twice.
				this.valueComboBox.SelectedIndex = this.valueIndex < this.valueComboBox.Items.Count ? this.valueIndex : -1;
			}
			this.updating = false;
			this.UpdateSelection(false);
		}
	}

	private void AutoNumberCheckBox_CheckedChanged(object sender, System.EventArgs e)
	{
		this.amountTextBox.Enabled = !this.autoNumberCheckBox.Checked;
		bool enabled = this.autoNumberCheckBox.Checked;
		this.valueComboBox.Enabled = enabled;
		this.fileModeCheckBox.Enabled = enabled;
		this.resetButton.Enabled = enabled;
	}

	private void FileModeCheckBox_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.fileModeCheckBox.Checked)
		{
			this.valueComboBox.Enabled = true;
			// The file is asked for only while the list is empty; once loaded, checking file mode
			// again reuses the same values.
			if (this.valueList == null || this.valueList.Count == 0)
			{
				System.IO.StreamReader streamReader = null;
				FileStream fileStream = null;
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "テキスト(*.txt)|*.txt";
				openFileDialog.Multiselect = false;
				if (DialogResult.OK == openFileDialog.ShowDialog())
				{
					fileStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
					streamReader = new System.IO.StreamReader(fileStream);
					// Reads one line ahead so the last line is handled after the loop; empty lines
					// are skipped, so lines a, empty, b give [a, b], and an empty file adds
					// nothing.
					string item = streamReader.ReadLine();
					while (!streamReader.EndOfStream)
					{
						if (!string.IsNullOrEmpty(item))
						{
							this.valueList.Add(item);
						}
						item = streamReader.ReadLine();
					}
					if (!string.IsNullOrEmpty(item))
					{
						this.valueList.Add(item);
					}
					streamReader.Close();
					fileStream.Close();
				}
			}
			// If the dialog was cancelled the list is empty, so the combo has no items and
			// UpdateSelection writes an empty description.
			this.valueComboBox.DataSource = this.valueList;
			this.valueIndex = 0;
			this.UpdateSelection(false);
			return;
		}
		// Clearing the data source empties the combo, while valueList keeps its entries for the
		// next time file mode is checked.
		this.valueComboBox.DataSource = null;
		this.valueComboBox.Enabled = false;
	}

	private void ResetButton_Click(object sender, System.EventArgs e)
	{
		this.Reset();
	}

	public void Reset()
	{
		this.ApplyCounter(this.initialCounter);
	}

	private void ApplyCounter(int value)
	{
		this.counter = value;
		this.nextNumberLabel.Text = this.nextPrefix + this.counter.ToString();
		this.document.Project().Identity().SetCounter(this.counter);
	}

	private void ValueComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		if (!this.updating)
		{
			this.updating = true;
			this.valueIndex = this.valueComboBox.SelectedIndex;
			this.UpdateSelection(false);
			this.updating = false;
		}
	}

	private void UpdateSelection(bool refresh)
	{
		// Outside file mode the description is left untouched and selectedValue becomes empty.
		string text = string.Empty;
		if (this.fileModeCheckBox.Checked)
		{
			text = this.valueComboBox.Text;
			this.document.Project().Identity().SetDescription(text);
		}
		this.document.Project().Identity().SetCounter(this.counter);
		this.nextNumberLabel.Text = string.Format("{0}{1}", this.nextPrefix, this.counter);
		this.selectedValue = text;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.groupBox = new GroupBox();
		this.layoutPanel = new TableLayoutPanel();
		this.amountLabel = new Label();
		this.amountTextBox = new TextBox();
		this.autoNumberCheckBox = new CheckBox();
		this.fileModeCheckBox = new CheckBox();
		this.nextNumberLabel = new Label();
		this.resetButton = new Button();
		this.valueComboBox = new ComboBox();
		this.groupBox.SuspendLayout();
		this.layoutPanel.SuspendLayout();
		base.SuspendLayout();
		this.groupBox.Controls.Add(this.layoutPanel);
		this.groupBox.Dock = DockStyle.Fill;
		this.groupBox.Location = new System.Drawing.Point(0, 0);
		this.groupBox.Name = "GroupBox1";
		this.groupBox.Size = new System.Drawing.Size(284, 105);
		this.groupBox.TabIndex = 0;
		this.groupBox.TabStop = false;
		this.groupBox.Text = "組み込み時のみ";
		this.layoutPanel.ColumnCount = 3;
		this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.layoutPanel.Controls.Add(this.amountLabel, 0, 0);
		this.layoutPanel.Controls.Add(this.amountTextBox, 1, 0);
		this.layoutPanel.Controls.Add(this.autoNumberCheckBox, 0, 1);
		this.layoutPanel.Controls.Add(this.fileModeCheckBox, 0, 2);
		this.layoutPanel.Controls.Add(this.nextNumberLabel, 1, 1);
		this.layoutPanel.Controls.Add(this.resetButton, 2, 1);
		this.layoutPanel.Controls.Add(this.valueComboBox, 1, 2);
		this.layoutPanel.Dock = DockStyle.Fill;
		this.layoutPanel.Location = new System.Drawing.Point(3, 17);
		this.layoutPanel.Name = "TableLayoutPanel1";
		this.layoutPanel.RowCount = 4;
		this.layoutPanel.RowStyles.Add(new RowStyle());
		this.layoutPanel.RowStyles.Add(new RowStyle());
		this.layoutPanel.RowStyles.Add(new RowStyle());
		this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.layoutPanel.Size = new System.Drawing.Size(278, 85);
		this.layoutPanel.TabIndex = 0;
		this.amountLabel.Anchor = AnchorStyles.Right;
		this.amountLabel.AutoSize = true;
		this.amountLabel.Location = new System.Drawing.Point(40, 7);
		this.amountLabel.Name = "Label1";
		this.amountLabel.Size = new System.Drawing.Size(41, 12);
		this.amountLabel.TabIndex = 0;
		this.amountLabel.Text = "金額：";
		this.layoutPanel.SetColumnSpan(this.amountTextBox, 2);
		this.amountTextBox.Dock = DockStyle.Fill;
		this.amountTextBox.Location = new System.Drawing.Point(87, 3);
		this.amountTextBox.MaxLength = 13;
		this.amountTextBox.Name = "Amount";
		this.amountTextBox.Size = new System.Drawing.Size(188, 21);
		this.amountTextBox.TabIndex = 1;
		this.amountTextBox.Text = "100";
		this.autoNumberCheckBox.Anchor = AnchorStyles.Left;
		this.autoNumberCheckBox.AutoSize = true;
		this.autoNumberCheckBox.Location = new System.Drawing.Point(3, 33);
		this.autoNumberCheckBox.Name = "System1";
		this.autoNumberCheckBox.Size = new System.Drawing.Size(78, 16);
		this.autoNumberCheckBox.TabIndex = 2;
		this.autoNumberCheckBox.Text = "Ｓｙｓｔｅｍ１";
		this.autoNumberCheckBox.UseVisualStyleBackColor = true;
		this.autoNumberCheckBox.CheckedChanged += new System.EventHandler(this.AutoNumberCheckBox_CheckedChanged);
		this.fileModeCheckBox.Anchor = AnchorStyles.Left;
		this.fileModeCheckBox.AutoSize = true;
		this.fileModeCheckBox.Location = new System.Drawing.Point(3, 61);
		this.fileModeCheckBox.Name = "System2";
		this.fileModeCheckBox.Size = new System.Drawing.Size(78, 16);
		this.fileModeCheckBox.TabIndex = 3;
		this.fileModeCheckBox.Text = "Ｓｙｓｔｅｍ２";
		this.fileModeCheckBox.UseVisualStyleBackColor = true;
		this.fileModeCheckBox.CheckedChanged += new System.EventHandler(this.FileModeCheckBox_CheckedChanged);
		this.nextNumberLabel.Anchor = AnchorStyles.Left;
		this.nextNumberLabel.AutoSize = true;
		this.nextNumberLabel.Location = new System.Drawing.Point(87, 35);
		this.nextNumberLabel.Name = "Label4";
		this.nextNumberLabel.Size = new System.Drawing.Size(101, 12);
		this.nextNumberLabel.TabIndex = 4;
		this.nextNumberLabel.Text = "Ｎｅｘｔ番号：１２３";
		this.resetButton.Location = new System.Drawing.Point(210, 30);
		this.resetButton.Name = "Button1";
		this.resetButton.Size = new System.Drawing.Size(65, 23);
		this.resetButton.TabIndex = 5;
		this.resetButton.Text = "ﾘｾｯﾄ";
		this.resetButton.UseVisualStyleBackColor = true;
		this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
		this.layoutPanel.SetColumnSpan(this.valueComboBox, 2);
		this.valueComboBox.Dock = DockStyle.Fill;
		this.valueComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.valueComboBox.FormattingEnabled = true;
		this.valueComboBox.Location = new System.Drawing.Point(87, 59);
		this.valueComboBox.Name = "ComboBox1";
		this.valueComboBox.Size = new System.Drawing.Size(188, 20);
		this.valueComboBox.TabIndex = 6;
		this.valueComboBox.SelectedIndexChanged += new System.EventHandler(this.ValueComboBox_SelectedIndexChanged);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.groupBox);
		base.Name = "AmountPanel";
		base.Size = new System.Drawing.Size(284, 105);
		base.Load += new System.EventHandler(this.CounterPanel_Load);
		this.groupBox.ResumeLayout(false);
		this.layoutPanel.ResumeLayout(false);
		this.layoutPanel.PerformLayout();
		base.ResumeLayout(false);
	}
}
