/*
 * A guest-list editor. The constructor copies every row of the passed DataSetNames into an unbound
 * grid, and the user edits or appends rows. On closing, each grid row is written back to the table
 * row with the same index. The data set is the caller's own object, so the edits land there
 * directly. Row deletion is switched off in the grid, which keeps grid and table indexes aligned.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 列席者の名前登録画面
    /// </summary>
    public class FormNames : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFamilyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BtnOK;

        /// <summary>
        /// 編集中の列席者のデータセット
        /// </summary>
        private DataSetNames gdsNames;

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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnFamilyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(233, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "列席者の姓、名、敬称を入力してください";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnFamilyName,
            this.ColumnFirstName,
            this.ColumnTitle});
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.Location = new System.Drawing.Point(12, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(376, 300);
            this.dataGridView1.TabIndex = 1;
            // 
            // ColumnFamilyName
            // 
            this.ColumnFamilyName.HeaderText = "姓";
            this.ColumnFamilyName.Name = "ColumnFamilyName";
            this.ColumnFamilyName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnFirstName
            // 
            this.ColumnFirstName.HeaderText = "名";
            this.ColumnFirstName.Name = "ColumnFirstName";
            this.ColumnFirstName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnTitle
            // 
            this.ColumnTitle.HeaderText = "敬称";
            this.ColumnTitle.Name = "ColumnTitle";
            this.ColumnTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(313, 336);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 2;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FormNames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 371);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.BtnOK);
            this.Name = "FormNames";
            this.Text = "列席者登録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormNames_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="adsNames">列席者のデータセット（直接編集する）</param>
        public FormNames(DataSetNames adsNames)
        {
            InitializeComponent();

            gdsNames = adsNames;
            foreach (System.Data.DataRow lcRow in gdsNames.DataTableNames.Rows)
            {
                // ItemArray supplies the three cells in column order. DBNull cells show as empty.
                dataGridView1.Rows.Add(lcRow.ItemArray);
            }
        }

        /// <summary>
        /// 閉じるときに、表の各行をデータセットの同じ行に書き込む。新しい行はデータセットに追加する
        /// （行番号で席を覚えているので、行は追加と名前の変更だけ）
        /// </summary>
        private void FormNames_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing fires on every close, whether by OK or the close box. Committing the
            // current edit first keeps the value still being typed in a cell.
            dataGridView1.EndEdit();
            for (int liRow = 0; liRow < dataGridView1.Rows.Count; liRow++)
            {
                // The trailing placeholder row for new entries holds no data.
                if (dataGridView1.Rows[liRow].IsNewRow)
                {
                    continue;
                }
                // The grid starts as a copy of the table in the same order, so any index past the
                // table's end is a row the user appended. For example, with one table row, grid
                // row 1 adds table row 1 before its cells are filled.
                if (liRow >= gdsNames.DataTableNames.Rows.Count)
                {
                    gdsNames.DataTableNames.AddDataTableNamesRow(null, null, null);
                }
                for (int liCol = 0; liCol < 3; liCol++)
                {
                    // An empty grid cell has a null Value, and a DataRow needs DBNull.Value for
                    // it.
                    gdsNames.DataTableNames.Rows[liRow][liCol] = dataGridView1[liCol, liRow].Value ?? DBNull.Value;
                }
            }
        }
    }
}
