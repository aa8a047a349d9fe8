/*
 * User control showing one caption on a silver bar docked to its top, in a bold 15.75-point font
 * centered in the bar. SetCaption passes the label and text to DeviceFinder.SetText rather than
 * assigning Text directly. GetCaption returns an empty string whatever was set, so the caption
 * cannot be read back through it.
 */
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// セクション見出しコントロール
/// </summary>
public sealed class TitleBanner : UserControl
{
    #region フィールド

    /// <summary>
    /// コンポーネントコンテナ
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// セクションラベル
    /// </summary>
    private Label sectionLb;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public TitleBanner()
    {
        this.InitializeComponent();
    }

    #endregion

    #region メソッド

    /// <summary>
    /// 見出しを取得します。
    /// </summary>
    public string GetCaption()
    {
        return string.Empty;
    }

    /// <summary>
    /// 見出しを設定します。
    /// </summary>
    public void SetCaption( string value )
    {
        // Until this is called the label keeps its designer caption.
        DeviceFinder.SetText( this.sectionLb, value );
    }

    #region Dispose(bool disposing)

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose( bool disposing )
    {
        if ( disposing && ( this.components != null ) )
        {
            this.components.Dispose();
        }
        base.Dispose( disposing );
    }

    #endregion

    #region InitializeComponent()

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.sectionLb = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // sectionLb
        // 
        this.sectionLb.BackColor = System.Drawing.Color.Silver;
        this.sectionLb.Dock = System.Windows.Forms.DockStyle.Top;
        this.sectionLb.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.sectionLb.Location = new System.Drawing.Point(0, 0);
        this.sectionLb.Name = "sectionLb";
        this.sectionLb.Size = new System.Drawing.Size(263, 21);
        this.sectionLb.TabIndex = 0;
        this.sectionLb.Text = "Ａｍｏｕｎｔ";
        this.sectionLb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // AmountPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add( this.sectionLb );
        this.DoubleBuffered = true;
        this.Name = "AmountPanel";
        this.Size = new System.Drawing.Size(263, 236);
        this.ResumeLayout(false);
    }

    #endregion

    #endregion
}
