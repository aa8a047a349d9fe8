/*
 * Dialog that collects a masked password of at most eight characters, with IME input and clipboard
 * shortcuts turned off in the box. On load it swaps its designer captions for localized ones from
 * DeviceFinder.GetText. OK copies the box text into the password field and sets DialogResult to
 * OK, while Cancel sets DialogResult to Cancel. When the form is shown modally, setting
 * DialogResult closes it, so a caller checks for OK and then reads GetPassword. The window has no
 * control box and a fixed border.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// パスワード入力フォーム
/// </summary>
public sealed class PasswordDialog : Form
{
    #region フィールド

    /// <summary>
    /// コンポーネントコンテナ
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// OKボタン
    /// </summary>
    private System.Windows.Forms.Button okBt;

    /// <summary>
    /// キャンセルボタン
    /// </summary>
    private System.Windows.Forms.Button canselBt;

    /// <summary>
    /// パスワードラベル
    /// </summary>
    private System.Windows.Forms.Label passwordLabel;

    /// <summary>
    /// パスワード入力ボックス
    /// </summary>
    private PasswordBox passwordBox;

    /// <summary>
    /// メインレイアウト
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel mainLayout;

    /// <summary>
    /// パスワード文字列
    /// </summary>
    private string password;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public PasswordDialog()
    {
        this.InitializeComponent();
    }

    #endregion

    #region メソッド

    // パスワード文字列を取得
    internal string GetPassword()
    {
        // Null until OK is clicked; after OK it is the box text, which may be empty.
        return password;
    }

    // パスワード文字列を設定
    private void SetPassword(string value)
    {
        password = value;
    }

    /// <summary>
    /// フォームロード時処理
    /// </summary>
    /// <param name="sender">フォームインスタンス</param>
    /// <param name="e">イベントオブジェクト</param>
    private void FormLoad( object sender, EventArgs e )
    {
        this.Localize();
    }

    /// <summary>
    /// リソースの適用を行います。
    /// </summary>
    private void Localize()
    {
        // Invoke re-runs this method on the thread that owns the handle, where InvokeRequired is
        // false.
        if ( this.InvokeRequired )
        {
            this.Invoke( new MethodInvoker( this.Localize ) );
        }
        else
        {
            // Without a handle nothing is changed, so the designer captions stay.
            if ( this.IsHandleCreated == true )
            {
                // Layout is suspended so the four caption changes lead to a single layout pass at
                // PerformLayout.
                this.SuspendLayout();
                this.Text = DeviceFinder.GetText( 5677 );
                this.passwordLabel.Text = DeviceFinder.GetText( 4866 );
                this.okBt.Text = DeviceFinder.GetText( 5120 );
                this.canselBt.Text = DeviceFinder.GetText( 5121 );
                this.ResumeLayout( false );
                this.PerformLayout();
            }
        }
    }

    /// <summary>
    /// OKボタンクリック時の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void okBt_Click( object sender, EventArgs e )
    {
        // Stored before DialogResult is set, so the value is in place when the modal call returns.
        this.SetPassword( this.passwordBox.Text );
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// キャンセルボタンクリック時の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void canselBt_Click( object sender, EventArgs e )
    {
        this.DialogResult = DialogResult.Cancel;
    }

    #endregion

    #region メソッド：Dispose(bool disposing)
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

    #region メソッド：InitializeComponent()
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.okBt = new System.Windows.Forms.Button();
        this.canselBt = new System.Windows.Forms.Button();
        this.passwordLabel = new System.Windows.Forms.Label();
        this.passwordBox = new PasswordBox();
        this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
        this.mainLayout.SuspendLayout();
        this.SuspendLayout();
        // 
        // okBt
        // 
        this.okBt.Location = new System.Drawing.Point(23, 50);
        this.okBt.Name = "okBt";
        this.okBt.Size = new System.Drawing.Size(75, 23);
        this.okBt.TabIndex = 0;
        this.okBt.Text = "OK";
        this.okBt.UseVisualStyleBackColor = true;
        this.okBt.Click += new System.EventHandler( this.okBt_Click );
        // 
        // canselBt
        // 
        this.canselBt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.canselBt.Location = new System.Drawing.Point(129, 50);
        this.canselBt.Name = "canselBt";
        this.canselBt.Size = new System.Drawing.Size(75, 23);
        this.canselBt.TabIndex = 1;
        this.canselBt.Text = "キャンセル";
        this.canselBt.UseVisualStyleBackColor = true;
        this.canselBt.Click += new System.EventHandler( this.canselBt_Click );
        // 
        // passwordLabel
        // 
        this.passwordLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.Location = new System.Drawing.Point(39, 27);
        this.passwordLabel.Name = "passwordLabel";
        this.passwordLabel.Size = new System.Drawing.Size(59, 12);
        this.passwordLabel.TabIndex = 2;
        this.passwordLabel.Text = "パスワード：";
        // 
        // passwordBox
        // 
        this.passwordBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.passwordBox.Location = new System.Drawing.Point(104, 23);
        this.passwordBox.MaxLength = 8;
        this.passwordBox.Name = "passwordBox";
        this.passwordBox.ShortcutsEnabled = false;
        this.passwordBox.Size = new System.Drawing.Size(100, 21);
        this.passwordBox.TabIndex = 3;
        this.passwordBox.UseSystemPasswordChar = true;
        // 
        // mainLayout
        // 
        this.mainLayout.AutoSize = true;
        this.mainLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.mainLayout.ColumnCount = 4;
        this.mainLayout.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
        this.mainLayout.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
        this.mainLayout.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
        this.mainLayout.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
        this.mainLayout.Controls.Add( this.okBt, 1, 2 );
        this.mainLayout.Controls.Add( this.passwordBox, 2, 1 );
        this.mainLayout.Controls.Add( this.canselBt, 2, 2 );
        this.mainLayout.Controls.Add( this.passwordLabel, 1, 1 );
        this.mainLayout.Location = new System.Drawing.Point(3, 2);
        this.mainLayout.Name = "mainLayout";
        this.mainLayout.RowCount = 4;
        this.mainLayout.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
        this.mainLayout.RowStyles.Add( new System.Windows.Forms.RowStyle() );
        this.mainLayout.RowStyles.Add( new System.Windows.Forms.RowStyle() );
        this.mainLayout.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
        this.mainLayout.Size = new System.Drawing.Size(227, 96);
        this.mainLayout.TabIndex = 4;
        // 
        // PasswordInputForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ClientSize = new System.Drawing.Size(235, 103);
        this.ControlBox = false;
        this.Controls.Add( this.mainLayout );
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Name = "PasswordInputForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "管理者認証";
        this.Load += new System.EventHandler( this.FormLoad );
        this.mainLayout.ResumeLayout( false );
        this.mainLayout.PerformLayout();
        this.ResumeLayout( false );
        this.PerformLayout();

    }
    #endregion
}
