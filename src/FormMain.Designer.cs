namespace WindowsFormsApplication1
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.BtnSeatLayout = new System.Windows.Forms.Button();
            this.BtnInitialSetting = new System.Windows.Forms.Button();
            this.BtnNames = new System.Windows.Forms.Button();
            this.BtnSaveNew = new System.Windows.Forms.Button();
            this.BtnSaveRewrite = new System.Windows.Forms.Button();
            this.txtState = new System.Windows.Forms.Label();
            this.groupbox1 = new System.Windows.Forms.GroupBox();
            this.BtnLoad = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.BtnRegist = new System.Windows.Forms.Button();
            this.BtnHelp = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.BtnHp = new System.Windows.Forms.Button();
            this.dataSetNames1 = new WindowsFormsApplication1.DataSetNames();
            this.groupbox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetNames1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnSeatLayout
            // 
            this.BtnSeatLayout.Location = new System.Drawing.Point(6, 45);
            this.BtnSeatLayout.Name = "BtnSeatLayout";
            this.BtnSeatLayout.Size = new System.Drawing.Size(75, 23);
            this.BtnSeatLayout.TabIndex = 0;
            this.BtnSeatLayout.Text = "席レイアウト";
            this.BtnSeatLayout.UseVisualStyleBackColor = true;
            this.BtnSeatLayout.Click += new System.EventHandler(this.BtnSeatLayout_Click);
            // 
            // BtnInitialSetting
            // 
            this.BtnInitialSetting.Location = new System.Drawing.Point(6, 15);
            this.BtnInitialSetting.Name = "BtnInitialSetting";
            this.BtnInitialSetting.Size = new System.Drawing.Size(75, 23);
            this.BtnInitialSetting.TabIndex = 1;
            this.BtnInitialSetting.Text = "初期設定";
            this.BtnInitialSetting.UseVisualStyleBackColor = true;
            this.BtnInitialSetting.Click += new System.EventHandler(this.BtnInitialSetting_Click);
            // 
            // BtnNames
            // 
            this.BtnNames.Location = new System.Drawing.Point(6, 74);
            this.BtnNames.Name = "BtnNames";
            this.BtnNames.Size = new System.Drawing.Size(75, 23);
            this.BtnNames.TabIndex = 2;
            this.BtnNames.Text = "列席者登録";
            this.BtnNames.UseVisualStyleBackColor = true;
            this.BtnNames.Click += new System.EventHandler(this.BtnNames_Click);
            // 
            // BtnSaveNew
            // 
            this.BtnSaveNew.Enabled = false;
            this.BtnSaveNew.Location = new System.Drawing.Point(6, 44);
            this.BtnSaveNew.Name = "BtnSaveNew";
            this.BtnSaveNew.Size = new System.Drawing.Size(75, 23);
            this.BtnSaveNew.TabIndex = 3;
            this.BtnSaveNew.Text = "新規保存";
            this.BtnSaveNew.UseVisualStyleBackColor = true;
            this.BtnSaveNew.Click += new System.EventHandler(this.BtnSaveNew_Click);
            // 
            // BtnSaveRewrite
            // 
            this.BtnSaveRewrite.Enabled = false;
            this.BtnSaveRewrite.Location = new System.Drawing.Point(6, 74);
            this.BtnSaveRewrite.Name = "BtnSaveRewrite";
            this.BtnSaveRewrite.Size = new System.Drawing.Size(75, 23);
            this.BtnSaveRewrite.TabIndex = 4;
            this.BtnSaveRewrite.Text = "上書き保存";
            this.BtnSaveRewrite.UseVisualStyleBackColor = true;
            this.BtnSaveRewrite.Click += new System.EventHandler(this.BtnSaveRewrite_Click);
            // 
            // txtState
            // 
            this.txtState.AutoSize = true;
            this.txtState.Location = new System.Drawing.Point(6, 15);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(250, 12);
            this.txtState.TabIndex = 5;
            this.txtState.Text = "初期設定、またはファイルの読み込みを行ってください";
            // 
            // groupbox1
            // 
            this.groupbox1.Controls.Add(this.txtState);
            this.groupbox1.Location = new System.Drawing.Point(13, 12);
            this.groupbox1.Name = "groupbox1";
            this.groupbox1.Size = new System.Drawing.Size(267, 52);
            this.groupbox1.TabIndex = 6;
            this.groupbox1.TabStop = false;
            // 
            // BtnLoad
            // 
            this.BtnLoad.Location = new System.Drawing.Point(6, 15);
            this.BtnLoad.Name = "BtnLoad";
            this.BtnLoad.Size = new System.Drawing.Size(75, 23);
            this.BtnLoad.TabIndex = 7;
            this.BtnLoad.Text = "読み込み";
            this.BtnLoad.UseVisualStyleBackColor = true;
            this.BtnLoad.Click += new System.EventHandler(this.BtnLoad_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BtnLoad);
            this.groupBox2.Controls.Add(this.BtnSaveRewrite);
            this.groupBox2.Controls.Add(this.BtnSaveNew);
            this.groupBox2.Location = new System.Drawing.Point(12, 70);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(92, 110);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ファイル";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BtnNames);
            this.groupBox3.Controls.Add(this.BtnInitialSetting);
            this.groupBox3.Controls.Add(this.BtnSeatLayout);
            this.groupBox3.Location = new System.Drawing.Point(110, 70);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(88, 110);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "編集";
            // 
            // BtnRegist
            // 
            this.BtnRegist.Location = new System.Drawing.Point(204, 114);
            this.BtnRegist.Name = "BtnRegist";
            this.BtnRegist.Size = new System.Drawing.Size(90, 23);
            this.BtnRegist.TabIndex = 10;
            this.BtnRegist.Text = "ユーザー登録";
            this.BtnRegist.UseVisualStyleBackColor = true;
            this.BtnRegist.Click += new System.EventHandler(this.button1_Click);
            // 
            // BtnHelp
            // 
            this.BtnHelp.Location = new System.Drawing.Point(204, 144);
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.Size = new System.Drawing.Size(90, 23);
            this.BtnHelp.TabIndex = 11;
            this.BtnHelp.Text = "ヘルプ";
            this.BtnHelp.UseVisualStyleBackColor = true;
            this.BtnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 214);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(264, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "このソフトウェアはシェアウェアです。未登録状態の場合、";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(86, 229);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(201, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "印刷結果に「試用中」の文字が入ります。";
            // 
            // BtnHp
            // 
            this.BtnHp.Location = new System.Drawing.Point(204, 85);
            this.BtnHp.Name = "BtnHp";
            this.BtnHp.Size = new System.Drawing.Size(90, 23);
            this.BtnHp.TabIndex = 15;
            this.BtnHp.Text = "作者のHPへ";
            this.BtnHp.UseVisualStyleBackColor = true;
            this.BtnHp.Click += new System.EventHandler(this.BtnHp_Click);
            // 
            // dataSetNames1
            // 
            this.dataSetNames1.DataSetName = "DataSetNames";
            this.dataSetNames1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(309, 250);
            this.Controls.Add(this.BtnHp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BtnHelp);
            this.Controls.Add(this.BtnRegist);
            this.Controls.Add(this.groupbox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "簡単席次表";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.groupbox1.ResumeLayout(false);
            this.groupbox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetNames1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtnSeatLayout;
        private System.Windows.Forms.Button BtnInitialSetting;
        private System.Windows.Forms.Button BtnNames;
        private DataSetNames dataSetNames1;
        private System.Windows.Forms.Button BtnSaveNew;
        private System.Windows.Forms.Button BtnSaveRewrite;
        private System.Windows.Forms.Label txtState;
        private System.Windows.Forms.GroupBox groupbox1;
        private System.Windows.Forms.Button BtnLoad;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button BtnRegist;
        private System.Windows.Forms.Button BtnHelp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BtnHp;
    }
}
