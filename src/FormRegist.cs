// 代替品（スタンドイン）: ユーザー登録のライセンス確認画面。
// 登録キーの方式は作者のもので、このソースには含まれない。この画面は登録キーを尋ね、
// どのキーも受け付けない（DialogResult.OK を返さない）。そのため未登録のままで、
// 印刷結果には「試 用 中」が入り続ける。
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// ユーザー登録画面（登録キー確認の代替品。どのキーも拒否する）
    /// </summary>
    public class FormRegist : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its text is only checked for being blank. It is never compared with anything.
        /// </summary>
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button BtnOK;
        /// <summary>
        /// Bound to CancelButton, so Escape also presses it and the dialog returns Cancel.
        /// </summary>
        private System.Windows.Forms.Button BtnCancel;

        /// <summary>
        /// デフォルトのDispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designerの中身
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "登録キー";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(71, 12);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(205, 19);
            this.txtKey.TabIndex = 1;
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(120, 44);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 2;
            this.BtnOK.Text = "登録";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(201, 44);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // FormRegist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(290, 79);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegist";
            this.Text = "ユーザー登録";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 初期化
        /// </summary>
        public FormRegist()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 登録ボタン。代替品なので、どのキーも拒否する
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // A blank or spaces-only key gets a warning, and any other text gets an error. Neither
            // branch sets DialogResult, so the dialog stays open. ShowDialog can only end with
            // Cancel, through this button, Escape or the close box.
            if (txtKey.Text.Trim().Length == 0)
            {
                MessageBox.Show("登録キーを入力してください。", "ユーザー登録",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("登録キーが正しくありません。", "ユーザー登録",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
