/*
 * A modal dialog that collects the groom's and bride's family and given names, the ceremony date
 * and a multi-line venue name. The caller reads the results straight from the public controls
 * after ShowDialog returns. The result is OK only when all four name boxes hold non-blank text.
 * Cancel comes from the cancel button or, through CancelButton, from Escape. The second
 * constructor pre-fills the controls from the current settings so they can be edited.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 新郎新婦の名前、挙式日、会場名の初期設定画面
    /// </summary>
    public class FormInitSetting : Form
    {
        /// <summary>
        /// Stays null in this class, so Dispose never enters its components branch.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtManFamilyName;
        public System.Windows.Forms.TextBox txtManFirstName;
        public System.Windows.Forms.TextBox txtWomanFamilyName;
        public System.Windows.Forms.TextBox txtWomanFirstName;
        /// <summary>
        /// Declared as DateTimePicker but created as the nested DateTimePickerText, so reading Text
        /// always formats Value.
        /// </summary>
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        public System.Windows.Forms.TextBox txtPlaceName;
        private System.Windows.Forms.Button BtnOK;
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtManFamilyName = new System.Windows.Forms.TextBox();
            this.txtManFirstName = new System.Windows.Forms.TextBox();
            this.txtWomanFamilyName = new System.Windows.Forms.TextBox();
            this.txtWomanFirstName = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new DateTimePickerText();
            this.txtPlaceName = new System.Windows.Forms.TextBox();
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
            this.label1.Text = "新郎　姓";
            // 
            // txtManFamilyName
            // 
            this.txtManFamilyName.Location = new System.Drawing.Point(80, 12);
            this.txtManFamilyName.Name = "txtManFamilyName";
            this.txtManFamilyName.Size = new System.Drawing.Size(80, 19);
            this.txtManFamilyName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "名";
            // 
            // txtManFirstName
            // 
            this.txtManFirstName.Location = new System.Drawing.Point(196, 12);
            this.txtManFirstName.Name = "txtManFirstName";
            this.txtManFirstName.Size = new System.Drawing.Size(80, 19);
            this.txtManFirstName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "新婦　姓";
            // 
            // txtWomanFamilyName
            // 
            this.txtWomanFamilyName.Location = new System.Drawing.Point(80, 40);
            this.txtWomanFamilyName.Name = "txtWomanFamilyName";
            this.txtWomanFamilyName.Size = new System.Drawing.Size(80, 19);
            this.txtWomanFamilyName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(172, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "名";
            // 
            // txtWomanFirstName
            // 
            this.txtWomanFirstName.Location = new System.Drawing.Point(196, 40);
            this.txtWomanFirstName.Name = "txtWomanFirstName";
            this.txtWomanFirstName.Size = new System.Drawing.Size(80, 19);
            this.txtWomanFirstName.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "挙式日";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy/MM/dd";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(80, 68);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 19);
            this.dateTimePicker1.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "会場名";
            // 
            // txtPlaceName
            // 
            this.txtPlaceName.AcceptsReturn = true;
            this.txtPlaceName.Location = new System.Drawing.Point(80, 96);
            this.txtPlaceName.Multiline = true;
            this.txtPlaceName.Name = "txtPlaceName";
            this.txtPlaceName.Size = new System.Drawing.Size(196, 60);
            this.txtPlaceName.TabIndex = 11;
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(120, 168);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 12;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(201, 168);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 13;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // FormInitSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(290, 203);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtManFamilyName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtManFirstName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtWomanFamilyName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtWomanFirstName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPlaceName);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInitSetting";
            this.Text = "初期設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 初期化（新規）
        /// </summary>
        public FormInitSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化（今の設定を表示）
        /// </summary>
        /// <param name="asNames">新郎新婦の名前([男女], [Family Firstの順])</param>
        /// <param name="adtDate">挙式日</param>
        /// <param name="asPlace">披露宴会場名</param>
        public FormInitSetting(string[,] asNames, DateTime adtDate, string asPlace)
        {
            InitializeComponent();

            // asNames is indexed [person, part]. Row 0 is the groom and row 1 the bride; column 0
            // is the family name and column 1 the given name. An array smaller than 2×2 throws
            // IndexOutOfRangeException here.
            txtManFamilyName.Text = asNames[0, 0];
            txtManFirstName.Text = asNames[0, 1];
            txtWomanFamilyName.Text = asNames[1, 0];
            txtWomanFirstName.Text = asNames[1, 1];
            //日付の読めなかったファイルでは挙式日が未設定
            if (adtDate >= dateTimePicker1.MinDate)
            {
                dateTimePicker1.Value = adtDate;
            }
            txtPlaceName.Text = asPlace;
        }

        /// <summary>
        /// OKボタン。新郎新婦の姓と名がすべて入っていれば閉じる
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Trim makes a box holding only spaces count as empty. For example, a bride given name
            // of " " shows the warning and keeps the dialog open. The date and venue are never
            // checked.
            if (txtManFamilyName.Text.Trim().Length == 0
                    || txtManFirstName.Text.Trim().Length == 0
                    || txtWomanFamilyName.Text.Trim().Length == 0
                    || txtWomanFirstName.Text.Trim().Length == 0)
            {
                MessageBox.Show("新郎新婦の姓と名を入力してください。", "確認",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The OK button has no DialogResult of its own, so only this assignment closes the
            // modal form and makes ShowDialog return OK. The early return above is what keeps the
            // dialog open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 画面を閉じた後もTextで日付を返す日付選択（Monoでは閉じた画面の日付選択のTextが空になるため）
        /// </summary>
        private class DateTimePickerText : DateTimePicker
        {
            /// <summary>
            /// Only the getter is overridden. Text is therefore always Value formatted with
            /// CustomFormat, for example 2027/05/01 where the culture's date separator is a slash,
            /// whatever state the native control is in.
            /// </summary>
            public override string Text
            {
                get { return Value.ToString(CustomFormat); }
            }
        }
    }
}
