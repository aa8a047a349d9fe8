partial class ProgressForm
{
    /// <summary>
    /// Designer variable used to keep track of non-visual components.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes resources used by the form.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components is only created when the designer adds non-visual parts, so it may be null.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
        this.buttonCheck = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // progressBar
        // 
        this.progressBar.Location = new System.Drawing.Point(110, 13);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(346, 23);
        this.progressBar.TabIndex = 0;
        // 
        // backgroundWorker
        // 
        this.backgroundWorker.WorkerReportsProgress = true;
        this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
        this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
        this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
        // 
        // buttonCheck
        // 
        this.buttonCheck.Location = new System.Drawing.Point(12, 12);
        this.buttonCheck.Name = "buttonCheck";
        this.buttonCheck.Size = new System.Drawing.Size(75, 23);
        this.buttonCheck.TabIndex = 1;
        this.buttonCheck.Text = "button1";
        this.buttonCheck.UseVisualStyleBackColor = true;
        this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
        // 
        // WaitForSelfTestForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(468, 45);
        this.Controls.Add(this.buttonCheck);
        this.Controls.Add(this.progressBar);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "WaitForSelfTestForm";
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "WaitForSelfTestForm";
        this.Load += new System.EventHandler(this.WaitForSelfTestForm_Load);
        this.ResumeLayout(false);

    }
    #endregion

    private System.Windows.Forms.ProgressBar progressBar;
    private System.ComponentModel.BackgroundWorker backgroundWorker;
    private System.Windows.Forms.Button buttonCheck;
}
