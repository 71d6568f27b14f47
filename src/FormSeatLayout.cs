/*
 * Edits a reception seating chart: guests from a data set are assigned to a grid of up to 10 by 10
 * tables, reordered within each table, and drawn onto a bitmap together with the couple's names, a
 * title, the date and the venue. That bitmap serves as the on-screen preview, and the same drawing
 * code renders the printed page. The constructor loads the caller's CLASS_SEAT_LAYOUT_IF into the
 * private gtSeat state through GetSeatIf. FormClosing writes the edited state back into that same
 * object through SetSeatIf. Most handlers change gtSeat, then redraw through DrawSeat and
 * invalidate the picture box.
 */
using System;
using System.IO;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Guests are identified everywhere by their row index in table 0 of dsNames; sNames,
    /// alNoAllocGuest and every table list in alTableGuest use those indices. Tables are identified
    /// by an ID of column × iRowMaxNum × 10 + row, which is column × 100 + row with the 10-row
    /// limit, so column 2, row 3 is ID 203. The picture box's Image is the same bitmap DrawSeat
    /// paints into, so every state change needs a DrawSeat call followed by Invalidate to become
    /// visible.
    /// </summary>
    public class FormSeatLayout : Form
    {
        /// <summary>
        /// InitializeComponent as shown never assigns this container, so it stays null and Dispose
        /// only reaches the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button BtnBack;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Shows the 855 × 605 bitmap scaled with Zoom; because DrawSeat paints that bitmap in
        /// place, the control repaints only after Invalidate.
        /// </summary>
        private System.Windows.Forms.PictureBox pictSeatOrder;
        /// <summary>
        /// Row count picker with items 1..10 added by InitialCmb; SetCmb reads the item value
        /// rather than the index, and item i always holds i + 1.
        /// </summary>
        private System.Windows.Forms.ComboBox CmbHeight;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Unassigned guests; item k is the name of guest alNoAllocGuest[k], and SetToTable and
        /// BtnSet_Click both depend on this one-to-one order.
        /// </summary>
        private System.Windows.Forms.ListBox listAll;
        /// <summary>
        /// Chooses which table row CmbWidthTableNum edits; its items are 1..current row count,
        /// added and removed by SetCmb in step with CmbTableRow.
        /// </summary>
        private System.Windows.Forms.ComboBox CmbSelectLine;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Column count picker with items 1..10 for the row chosen in CmbSelectLine; its handler
        /// writes the choice into iColsTableNum before SetCmb compares it with iColsTableOldNum.
        /// </summary>
        private System.Windows.Forms.ComboBox CmbWidthTableNum;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Guests at the selected table in seat order; item k corresponds to element k + 1 of that
        /// table's list, because element 0 of every list is the table ID.
        /// </summary>
        private System.Windows.Forms.ListBox listTable;
        private System.Windows.Forms.Button BtnSet;
        private System.Windows.Forms.Button BtnClear;
        private System.Windows.Forms.Button BtnFont;
        /// <summary>
        /// Its Font is the layout font that is saved and loaded; DrawSeat takes only the family and
        /// style from it and computes every pixel size itself.
        /// </summary>
        private System.Windows.Forms.Label TxtFontName;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// With CmbTableCol, selects the table that BtnSet, BtnClear, the up and down buttons and
        /// txtTableName act on, and that the preview marks with a star.
        /// </summary>
        private System.Windows.Forms.ComboBox CmbTableRow;
        private System.Windows.Forms.ComboBox CmbTableCol;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox group3;
        private System.Windows.Forms.Label TxtAllTableNum;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button BtnColorGuest;
        private System.Windows.Forms.Button BtnColorLead;
        /// <summary>
        /// Shared by all nine color buttons; each handler presets Color to the current value before
        /// showing the dialog.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button BtnColorBack;
        private System.Windows.Forms.Button BtnDown;
        private System.Windows.Forms.Button BtnUp;
        /// <summary>
        /// Name row spacing from 0 to 4, set in InitTrackBar; stored as iTableWidth and used by
        /// DrawSeat as the divisor 20 − value.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarNames;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button BtnColorDate;
        private System.Windows.Forms.Button BtnColorGuestChar;
        private System.Windows.Forms.Button BtnColorBrideName;
        private System.Windows.Forms.Button BtnColorPlace;
        private System.Windows.Forms.Button BtnColorTitle;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Name of the selected table; every text change is written straight into alTableName by
        /// txtTableName_TextChanged.
        /// </summary>
        private System.Windows.Forms.TextBox txtTableName;
        private System.Windows.Forms.Button BtnColorSeatName;

        /// <summary>
        /// 席レイアウト管理用変数
        /// </summary>
        private  TAG_SEAT_LAYOUT gtSeat;
        /// <summary>
        /// 席レイアウトデータの記録付属情報
        /// </summary>
        public CLASS_SEAT_LAYOUT_IF gtSeatIf;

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
            this.BtnBack = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.button2 = new System.Windows.Forms.Button();
            this.pictSeatOrder = new System.Windows.Forms.PictureBox();
            this.CmbHeight = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listAll = new System.Windows.Forms.ListBox();
            this.CmbSelectLine = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CmbWidthTableNum = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.listTable = new System.Windows.Forms.ListBox();
            this.BtnSet = new System.Windows.Forms.Button();
            this.BtnClear = new System.Windows.Forms.Button();
            this.BtnFont = new System.Windows.Forms.Button();
            this.TxtFontName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmbTableRow = new System.Windows.Forms.ComboBox();
            this.CmbTableCol = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.BtnDown = new System.Windows.Forms.Button();
            this.BtnUp = new System.Windows.Forms.Button();
            this.group3 = new System.Windows.Forms.GroupBox();
            this.TxtAllTableNum = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.BtnColorSeatName = new System.Windows.Forms.Button();
            this.BtnColorTitle = new System.Windows.Forms.Button();
            this.BtnColorPlace = new System.Windows.Forms.Button();
            this.BtnColorDate = new System.Windows.Forms.Button();
            this.BtnColorGuestChar = new System.Windows.Forms.Button();
            this.BtnColorBrideName = new System.Windows.Forms.Button();
            this.BtnColorBack = new System.Windows.Forms.Button();
            this.BtnColorGuest = new System.Windows.Forms.Button();
            this.BtnColorLead = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.trackBarNames = new System.Windows.Forms.TrackBar();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictSeatOrder)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.group3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNames)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnBack
            // 
            this.BtnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
            this.BtnBack.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnBack.Location = new System.Drawing.Point(749, 350);
            this.BtnBack.Name = "BtnBack";
            this.BtnBack.Size = new System.Drawing.Size(75, 23);
            this.BtnBack.TabIndex = 0;
            this.BtnBack.Text = "OK";
            this.BtnBack.UseVisualStyleBackColor = true;
            this.BtnBack.Click += new System.EventHandler(this.button1_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(668, 350);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "印刷";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pictSeatOrder
            // 
            this.pictSeatOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictSeatOrder.BackColor = System.Drawing.Color.Gainsboro;
            this.pictSeatOrder.Location = new System.Drawing.Point(380, 12);
            this.pictSeatOrder.Name = "pictSeatOrder";
            this.pictSeatOrder.Size = new System.Drawing.Size(444, 332);
            this.pictSeatOrder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictSeatOrder.TabIndex = 2;
            this.pictSeatOrder.TabStop = false;
            this.pictSeatOrder.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBox1_DragDrop);
            this.pictSeatOrder.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictSeatOrder.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBox1_DragEnter);
            // 
            // CmbHeight
            // 
            this.CmbHeight.DisplayMember = "1";
            this.CmbHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbHeight.FormattingEnabled = true;
            this.CmbHeight.Location = new System.Drawing.Point(101, 18);
            this.CmbHeight.Name = "CmbHeight";
            this.CmbHeight.Size = new System.Drawing.Size(57, 20);
            this.CmbHeight.TabIndex = 3;
            this.CmbHeight.ValueMember = "1";
            this.CmbHeight.SelectionChangeCommitted += new System.EventHandler(this.CmbHeight_SelectionChangeCommited);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "縦のテーブル数";
            // 
            // listAll
            // 
            this.listAll.FormattingEnabled = true;
            this.listAll.ItemHeight = 12;
            this.listAll.Location = new System.Drawing.Point(11, 154);
            this.listAll.Name = "listAll";
            this.listAll.Size = new System.Drawing.Size(120, 232);
            this.listAll.TabIndex = 5;
            // 
            // CmbSelectLine
            // 
            this.CmbSelectLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSelectLine.FormattingEnabled = true;
            this.CmbSelectLine.Location = new System.Drawing.Point(19, 42);
            this.CmbSelectLine.Name = "CmbSelectLine";
            this.CmbSelectLine.Size = new System.Drawing.Size(56, 20);
            this.CmbSelectLine.TabIndex = 6;
            this.CmbSelectLine.SelectionChangeCommitted += new System.EventHandler(this.CmbSelectLine_SelectionChangeCommited);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(81, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "行目";
            // 
            // CmbWidthTableNum
            // 
            this.CmbWidthTableNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbWidthTableNum.FormattingEnabled = true;
            this.CmbWidthTableNum.Location = new System.Drawing.Point(98, 63);
            this.CmbWidthTableNum.Name = "CmbWidthTableNum";
            this.CmbWidthTableNum.Size = new System.Drawing.Size(57, 20);
            this.CmbWidthTableNum.TabIndex = 8;
            this.CmbWidthTableNum.SelectionChangeCommitted += new System.EventHandler(this.CmbWidthTableNum_SelectionChangeCommited);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "横のテーブル数";
            // 
            // listTable
            // 
            this.listTable.FormattingEnabled = true;
            this.listTable.ItemHeight = 12;
            this.listTable.Location = new System.Drawing.Point(195, 281);
            this.listTable.Name = "listTable";
            this.listTable.Size = new System.Drawing.Size(137, 100);
            this.listTable.TabIndex = 10;
            // 
            // BtnSet
            // 
            this.BtnSet.Location = new System.Drawing.Point(138, 262);
            this.BtnSet.Name = "BtnSet";
            this.BtnSet.Size = new System.Drawing.Size(36, 23);
            this.BtnSet.TabIndex = 11;
            this.BtnSet.Text = "→";
            this.BtnSet.UseVisualStyleBackColor = true;
            this.BtnSet.Click += new System.EventHandler(this.BtnSet_Click);
            // 
            // BtnClear
            // 
            this.BtnClear.Location = new System.Drawing.Point(137, 291);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(36, 23);
            this.BtnClear.TabIndex = 12;
            this.BtnClear.Text = "←";
            this.BtnClear.UseVisualStyleBackColor = true;
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // BtnFont
            // 
            this.BtnFont.Location = new System.Drawing.Point(6, 15);
            this.BtnFont.Name = "BtnFont";
            this.BtnFont.Size = new System.Drawing.Size(75, 23);
            this.BtnFont.TabIndex = 14;
            this.BtnFont.Text = "フォント設定";
            this.BtnFont.UseVisualStyleBackColor = true;
            this.BtnFont.Click += new System.EventHandler(this.BtnFont_Click);
            // 
            // TxtFontName
            // 
            this.TxtFontName.AutoSize = true;
            this.TxtFontName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TxtFontName.Location = new System.Drawing.Point(8, 45);
            this.TxtFontName.Name = "TxtFontName";
            this.TxtFontName.Size = new System.Drawing.Size(71, 12);
            this.TxtFontName.TabIndex = 15;
            this.TxtFontName.Text = "MS ゴシック";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TxtFontName);
            this.groupBox1.Controls.Add(this.BtnFont);
            this.groupBox1.Location = new System.Drawing.Point(189, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(171, 60);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "フォント";
            // 
            // CmbTableRow
            // 
            this.CmbTableRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTableRow.FormattingEnabled = true;
            this.CmbTableRow.Location = new System.Drawing.Point(10, 34);
            this.CmbTableRow.Name = "CmbTableRow";
            this.CmbTableRow.Size = new System.Drawing.Size(49, 20);
            this.CmbTableRow.TabIndex = 17;
            this.CmbTableRow.SelectionChangeCommitted += new System.EventHandler(this.CmbTableRow_SelectionChangeCommited);
            // 
            // CmbTableCol
            // 
            this.CmbTableCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTableCol.FormattingEnabled = true;
            this.CmbTableCol.Location = new System.Drawing.Point(65, 34);
            this.CmbTableCol.Name = "CmbTableCol";
            this.CmbTableCol.Size = new System.Drawing.Size(49, 20);
            this.CmbTableCol.TabIndex = 18;
            this.CmbTableCol.SelectionChangeCommitted += new System.EventHandler(this.CmbTableCol_SelectionChangeCommitted);

            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "上から";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(63, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "左から";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 12);
            this.label6.TabIndex = 21;
            this.label6.Text = "未割り当て列席者";

            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtTableName);
            this.groupBox2.Controls.Add(this.BtnDown);
            this.groupBox2.Controls.Add(this.BtnUp);
            this.groupBox2.Controls.Add(this.CmbTableRow);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.CmbTableCol);
            this.groupBox2.Location = new System.Drawing.Point(189, 196);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(171, 195);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "設定するテーブル位置";

            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 12);
            this.label10.TabIndex = 24;
            this.label10.Text = "テーブル名";
            // 
            // txtTableName
            // 
            this.txtTableName.Location = new System.Drawing.Point(65, 60);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(78, 19);
            this.txtTableName.TabIndex = 23;
            this.txtTableName.TextChanged += new System.EventHandler(this.txtTableName_TextChanged);
            // 
            // BtnDown
            // 
            this.BtnDown.Location = new System.Drawing.Point(149, 95);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(16, 23);
            this.BtnDown.TabIndex = 22;
            this.BtnDown.Text = "↓";
            this.BtnDown.UseVisualStyleBackColor = true;
            this.BtnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // BtnUp
            // 
            this.BtnUp.Location = new System.Drawing.Point(149, 66);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(16, 23);
            this.BtnUp.TabIndex = 21;
            this.BtnUp.Text = "↑";
            this.BtnUp.UseVisualStyleBackColor = true;
            this.BtnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // group3
            // 
            this.group3.Controls.Add(this.TxtAllTableNum);
            this.group3.Controls.Add(this.label7);
            this.group3.Controls.Add(this.CmbHeight);
            this.group3.Controls.Add(this.label1);
            this.group3.Controls.Add(this.label3);
            this.group3.Controls.Add(this.CmbSelectLine);
            this.group3.Controls.Add(this.CmbWidthTableNum);
            this.group3.Controls.Add(this.label2);
            this.group3.Location = new System.Drawing.Point(9, 12);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(164, 111);
            this.group3.TabIndex = 23;
            this.group3.TabStop = false;
            this.group3.Text = "テーブル数設定";

            // 
            // TxtAllTableNum
            // 
            this.TxtAllTableNum.AutoSize = true;
            this.TxtAllTableNum.Location = new System.Drawing.Point(92, 93);
            this.TxtAllTableNum.Name = "TxtAllTableNum";
            this.TxtAllTableNum.Size = new System.Drawing.Size(11, 12);
            this.TxtAllTableNum.TabIndex = 11;
            this.TxtAllTableNum.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "全テーブル数";

            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BtnColorSeatName);
            this.groupBox3.Controls.Add(this.BtnColorTitle);
            this.groupBox3.Controls.Add(this.BtnColorPlace);
            this.groupBox3.Controls.Add(this.BtnColorDate);
            this.groupBox3.Controls.Add(this.BtnColorGuestChar);
            this.groupBox3.Controls.Add(this.BtnColorBrideName);
            this.groupBox3.Controls.Add(this.BtnColorBack);
            this.groupBox3.Controls.Add(this.BtnColorGuest);
            this.groupBox3.Controls.Add(this.BtnColorLead);
            this.groupBox3.Location = new System.Drawing.Point(189, 78);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(171, 112);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "色設定";
            // 
            // BtnColorSeatName
            // 
            this.BtnColorSeatName.Location = new System.Drawing.Point(56, 76);
            this.BtnColorSeatName.Name = "BtnColorSeatName";
            this.BtnColorSeatName.Size = new System.Drawing.Size(44, 23);
            this.BtnColorSeatName.TabIndex = 8;
            this.BtnColorSeatName.Text = "席名";
            this.BtnColorSeatName.UseVisualStyleBackColor = true;
            this.BtnColorSeatName.Click += new System.EventHandler(this.BtnColorSeatName_Click);
            // 
            // BtnColorTitle
            // 
            this.BtnColorTitle.Location = new System.Drawing.Point(104, 76);
            this.BtnColorTitle.Name = "BtnColorTitle";
            this.BtnColorTitle.Size = new System.Drawing.Size(61, 23);
            this.BtnColorTitle.TabIndex = 7;
            this.BtnColorTitle.Text = "タイトル";
            this.BtnColorTitle.UseVisualStyleBackColor = true;
            this.BtnColorTitle.Click += new System.EventHandler(this.BtnColorTitle_Click);
            // 
            // BtnColorPlace
            // 
            this.BtnColorPlace.Location = new System.Drawing.Point(56, 47);
            this.BtnColorPlace.Name = "BtnColorPlace";
            this.BtnColorPlace.Size = new System.Drawing.Size(44, 23);
            this.BtnColorPlace.TabIndex = 6;
            this.BtnColorPlace.Text = "場所";
            this.BtnColorPlace.UseVisualStyleBackColor = true;
            this.BtnColorPlace.Click += new System.EventHandler(this.BtnColorPlace_Click);
            // 
            // BtnColorDate
            // 
            this.BtnColorDate.Location = new System.Drawing.Point(56, 18);
            this.BtnColorDate.Name = "BtnColorDate";
            this.BtnColorDate.Size = new System.Drawing.Size(44, 23);
            this.BtnColorDate.TabIndex = 5;
            this.BtnColorDate.Text = "日時";
            this.BtnColorDate.UseVisualStyleBackColor = true;
            this.BtnColorDate.Click += new System.EventHandler(this.BtnColorDate_Click);
            // 
            // BtnColorGuestChar
            // 
            this.BtnColorGuestChar.Location = new System.Drawing.Point(104, 47);
            this.BtnColorGuestChar.Name = "BtnColorGuestChar";
            this.BtnColorGuestChar.Size = new System.Drawing.Size(61, 23);
            this.BtnColorGuestChar.TabIndex = 4;
            this.BtnColorGuestChar.Text = "列席者";
            this.BtnColorGuestChar.UseVisualStyleBackColor = true;
            this.BtnColorGuestChar.Click += new System.EventHandler(this.BtnColorGuestChar_Click);
            // 
            // BtnColorBrideName
            // 
            this.BtnColorBrideName.Location = new System.Drawing.Point(104, 18);
            this.BtnColorBrideName.Name = "BtnColorBrideName";
            this.BtnColorBrideName.Size = new System.Drawing.Size(61, 23);
            this.BtnColorBrideName.TabIndex = 3;
            this.BtnColorBrideName.Text = "新郎新婦";
            this.BtnColorBrideName.UseVisualStyleBackColor = true;
            this.BtnColorBrideName.Click += new System.EventHandler(this.BtnColorBrideName_Click);
            // 
            // BtnColorBack
            // 
            this.BtnColorBack.Location = new System.Drawing.Point(6, 18);
            this.BtnColorBack.Name = "BtnColorBack";
            this.BtnColorBack.Size = new System.Drawing.Size(44, 23);
            this.BtnColorBack.TabIndex = 2;
            this.BtnColorBack.Text = "背景";
            this.BtnColorBack.UseVisualStyleBackColor = true;
            this.BtnColorBack.Click += new System.EventHandler(this.BtnColorBack_Click);
            // 
            // BtnColorGuest
            // 
            this.BtnColorGuest.Location = new System.Drawing.Point(6, 76);
            this.BtnColorGuest.Name = "BtnColorGuest";
            this.BtnColorGuest.Size = new System.Drawing.Size(44, 23);
            this.BtnColorGuest.TabIndex = 1;
            this.BtnColorGuest.Text = "客席";
            this.BtnColorGuest.UseVisualStyleBackColor = true;
            this.BtnColorGuest.Click += new System.EventHandler(this.BtnColorGuest_Click);
            // 
            // BtnColorLead
            // 
            this.BtnColorLead.Location = new System.Drawing.Point(6, 47);
            this.BtnColorLead.Name = "BtnColorLead";
            this.BtnColorLead.Size = new System.Drawing.Size(44, 23);
            this.BtnColorLead.TabIndex = 0;
            this.BtnColorLead.Text = "高砂";
            this.BtnColorLead.UseVisualStyleBackColor = true;
            this.BtnColorLead.Click += new System.EventHandler(this.BtnColorLead_Click);
            // 
            // trackBarNames
            // 
            this.trackBarNames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarNames.AutoSize = false;
            this.trackBarNames.Location = new System.Drawing.Point(400, 363);
            this.trackBarNames.Name = "trackBarNames";
            this.trackBarNames.Size = new System.Drawing.Size(57, 23);
            this.trackBarNames.TabIndex = 25;
            this.trackBarNames.ValueChanged += new System.EventHandler(this.trackBarNames_ValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Location = new System.Drawing.Point(380, 350);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(98, 41);
            this.groupBox4.TabIndex = 27;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "名前の間隔";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(75, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "大";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "小";
            // 
            // FormSeatLayout
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 403);
            this.Controls.Add(this.trackBarNames);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.BtnClear);
            this.Controls.Add(this.BtnSet);
            this.Controls.Add(this.listTable);
            this.Controls.Add(this.listAll);
            this.Controls.Add(this.pictSeatOrder);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.BtnBack);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.group3);
            this.Controls.Add(this.groupBox4);
            this.Name = "FormSeatLayout";
            this.Text = "席レイアウト";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSeatLayout_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictSeatOrder)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNames)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 席レイアウトコンストラクタ
        /// </summary>
        /// <param name="atSeatIf">席レイアウトデータの記録付属情報</param>
        /// <param name="adsNames">列席者のデータセット</param>
        /// <param name="asBride">新郎新婦媒酌人関係のデータ</param>
        /// <param name="asPlace">披露宴会場</param>
        /// <param name="adtDate">披露宴開催日</param>
        public FormSeatLayout(ref CLASS_SEAT_LAYOUT_IF atSeatIf, DataSetNames adsNames, string[,] asBride, string asPlace, DateTime adtDate)
        {
            // Designer setup runs first; InitTrackBar must then precede GetSeatIf, which clamps
            // the stored table width against the Maximum of 4 set there.
            InitializeComponent();

            InitTrackBar();

            //共通変数初期化
            pictSeatOrder.AllowDrop = true;
            // Only the reference is kept, so SetSeatIf on closing fills in the caller's object in
            // place.
            this.gtSeatIf = atSeatIf;

            // DrawSeat derives every position and size from these two numbers, so changing them
            // rescales the whole preview chart.
            gtSeat.iBmpDotSize = new int[2]{855, 605};  //席レイアウトの印刷画像サイズ
            gtSeat.iTablePoint = new int[2, 2];
            gtSeat.iTableRowSpace = 0;
            gtSeat.dsNames = adsNames;
            gtSeat.sPlace = asPlace;
            gtSeat.sBride = asBride;
            gtSeat.dtDate = adtDate;
            // Grid limits of 10 rows and 10 columns give 100 possible tables; with iRowMaxNum = 10
            // the table ID multiplier is 100.
            gtSeat.iRowMaxNum = 10;
            gtSeat.iColMaxNum = 10;
            gtSeat.iRowsTableNum = 1;
            gtSeat.alNoAllocGuest = new ArrayList();
            gtSeat.alTableGuest = new ArrayList();
            // One display name per data-set row, indexed by guest number; ShowList fills it, so
            // nothing may read it before ShowList has run.
            gtSeat.sNames = new string[gtSeat.dsNames.Tables[0].Rows.Count];
            gtSeat.iSelectingSeat = new int[2];
            gtSeat.iMaxNameLength = 1;
            gtSeat.iMaxTableMembers = 0;
            // This bitmap becomes the picture box's Image on the next line, so later DrawSeat
            // calls on pictSeatOrder.Image paint it directly.
            gtSeat.bmpData = new Bitmap(gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1]);
            pictSeatOrder.Image = gtSeat.bmpData;

            //コンボボックス初期化
            InitialCmb();
            //引数から変数取得
            GetSeatIf();
            //コンボボックスのセット
            SetCmb();

            //ボタンの色初期化
            BtnColorBack.BackColor = gtSeat.clBgColor;
            // By now InitialCmb has filled CmbHeight so GetSeatIf could select the loaded row
            // count, and SetCmb has rebuilt the dependent pickers with old and new counts equal,
            // so no guests were cleared. These assignments also cover an empty guest table, where
            // GetSeatIf's guest loop sets none of the button colors.
            BtnColorGuest.BackColor = gtSeat.clGuestColor;
            BtnColorLead.BackColor = gtSeat.clLeadColor;
            BtnColorDate.BackColor = gtSeat.clDateColor;
            BtnColorPlace.BackColor = gtSeat.clPlaceColor;
            BtnColorSeatName.BackColor = gtSeat.clSeatNameColor;
            BtnColorBrideName.BackColor = gtSeat.clBrideNameColor;
            BtnColorGuestChar.BackColor = gtSeat.clGuestCharColor;
            BtnColorTitle.BackColor = gtSeat.clTitleColor;

            //ボタンの文字色初期化
            BtnColorBack.ForeColor = GetCompColor(gtSeat.clBgColor);
            // Each caption color is the per-channel inverse of its background, as computed by
            // GetCompColor, so the text contrasts with whatever color is chosen.
            BtnColorGuest.ForeColor = GetCompColor(gtSeat.clGuestColor);
            BtnColorLead.ForeColor = GetCompColor(gtSeat.clLeadColor);
            BtnColorDate.ForeColor = GetCompColor(gtSeat.clDateColor);
            BtnColorPlace.ForeColor = GetCompColor(gtSeat.clPlaceColor);
            BtnColorSeatName.ForeColor = GetCompColor(gtSeat.clSeatNameColor);
            BtnColorBrideName.ForeColor = GetCompColor(gtSeat.clBrideNameColor);
            BtnColorGuestChar.ForeColor = GetCompColor(gtSeat.clGuestCharColor);
            BtnColorTitle.ForeColor = GetCompColor(gtSeat.clTitleColor);

            //リストボックスの初期化
            ShowList();
            //描画して画像表示
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            // ShowList has just filled sNames and iMaxNameLength, which DrawSeat needs for the
            // name text and font size; Invalidate is required because the bitmap was changed in
            // place.
            pictSeatOrder.Invalidate();

            //ツールチップ表示
            gtSeat.ToolTip1 = new System.Windows.Forms.ToolTip();
            // A zero initial delay shows the hint immediately; ShowAlways keeps the tooltips
            // working even while the form is not active.
            gtSeat.ToolTip1.InitialDelay = 0;
            gtSeat.ToolTip1.ReshowDelay = 1000;
            gtSeat.ToolTip1.AutoPopDelay = 10000;
            gtSeat.ToolTip1.ShowAlways = true;
            this.gtSeat.ToolTip1.SetToolTip(this.BtnSet, "左の人をこのテーブルに割り当てます");
            this.gtSeat.ToolTip1.SetToolTip(this.BtnClear, "右のテーブルの人の割り当てを解除します");

            //リストボックスのインデックス変更
            RefreshListIndex();
        }

        /// <summary>
        /// トラックバー倍率設定
        /// </summary>
        private void InitTrackBar()
        {
            // Five steps from 0 to 4. DrawSeat divides by 20 − value, so the divisor runs from 20
            // down to 16 and a higher value spreads the name rows further apart.
            trackBarNames.Minimum = 0;
            trackBarNames.Maximum = 4;
            trackBarNames.TickFrequency = 1;
            trackBarNames.Value =0;
        }

        /// <summary>
        /// データを記録に渡す構造体の作成
        /// </summary>
        private void SetSeatIf()
        {
            // Rebuilds the saved form of the layout from gtSeat and is called from FormClosing.
            // Every guest gets a pair in iGuestTableNo that is first reset to 65535 and then
            // overwritten only for guests found in a table list, so a guest who was removed from
            // every table is stored as unassigned.
            int iGuestsNum =  gtSeat.dsNames.Tables[0].Rows.Count;
            //色
            gtSeatIf.uiBgColor = (uint)gtSeat.clBgColor.ToArgb();
            // ToArgb packs alpha, red, green and blue into one int; the uint cast keeps the bits,
            // and GetSeatIf casts back to int to rebuild the identical color.
            gtSeatIf.uiLeadColor = (uint)gtSeat.clLeadColor.ToArgb();
            gtSeatIf.uiGuestColor = (uint)gtSeat.clGuestColor.ToArgb();
            gtSeatIf.uiDateColor = (uint)gtSeat.clDateColor.ToArgb();
            gtSeatIf.uiPlaceColor = (uint)gtSeat.clPlaceColor.ToArgb();
            gtSeatIf.uiSeatNameColor = (uint)gtSeat.clSeatNameColor.ToArgb();
            gtSeatIf.uiBrideNameColor = (uint)gtSeat.clBrideNameColor.ToArgb();
            gtSeatIf.uiGuestCharColor = (uint)gtSeat.clGuestCharColor.ToArgb();
            gtSeatIf.uiTitleColor = (uint)gtSeat.clTitleColor.ToArgb();

            //テーブル配列
            gtSeatIf.iGuestTableNo = new int[iGuestsNum, 2];    //介者インデックスによる割り当て情報

            //テーブル配列の初期化
            for (int i = 0; i < iGuestsNum; i++)
            {
                gtSeatIf.iGuestTableNo[i, 0] = (int)65535;    //割り当て番号（0..63, 65535:未割り当て）
                gtSeatIf.iGuestTableNo[i, 1] = (int)65535;    //テーブル上での座席序列（0..63, 65535:未割り当て）
            }

            //テーブル配列の更新
            for (int i = 0; i < gtSeat.alTableGuest.Count; i++)
            {
                int iGuestNo2;
                // Element 0 of each table list is the table ID, not a guest; it is what gets
                // stored as each seated guest's table number.
                int iGuestNo = (int)((ArrayList)gtSeat.alTableGuest[i])[0]; //介者インデックス

                //存在確認
                iGuestNo2 = 0;
                {
                    for (int j = 1; j < ((ArrayList)gtSeat.alTableGuest[i]).Count; j++)
                    {
                        iGuestNo2 = (int)((ArrayList)gtSeat.alTableGuest[i])[j];    //介者インデックス
                        // The table ID and the zero-based seat position are stored per guest.
                        // Example: list [203, 5, 1] stores guest 5 as (203, 0) and guest 1 as
                        // (203, 1).
                        gtSeatIf.iGuestTableNo[iGuestNo2, 0] = iGuestNo;
                        gtSeatIf.iGuestTableNo[iGuestNo2, 1] = j - 1;
                    }
                }
            }

            //フォント情報
            gtSeatIf.fnt = TxtFontName.Font;

            //テーブル行数
            gtSeatIf.uiTableRowsNum = (uint)gtSeat.iRowsTableNum;

            //テーブル列数
            gtSeatIf.uiTableColsNum = new uint[gtSeat.iRowsTableNum];

            //テーブル配列の更新
            for (int j = 0; j < gtSeat.iRowsTableNum; j++)
            {
                // Only active rows are written, so the stored column array has exactly
                // uiTableRowsNum entries; GetSeatIf reads it only below the clamped row count.
                gtSeatIf.uiTableColsNum[j] = (uint)gtSeat.iColsTableNum[j];
            }

            //テーブル間隔
            gtSeatIf.uiTableWidth = (uint)gtSeat.iTableWidth;

            //テーブル名
            gtSeatIf.alTableName.Clear();
            // Stores a (table ID, name) pair for every list by position; lists always hold at
            // least their ID, so every table that has been looked up is written, even with no
            // guests or a blank name. gtSeatIf.alTableName must be non-null because it is cleared
            // first.
            for (int i = 0; i < gtSeat.alTableGuest.Count; i++)
            {
                if (((ArrayList)gtSeat.alTableGuest[i]).Count != 0)
                {
                    ArrayList aList = new ArrayList();
                    aList.Add(((ArrayList)gtSeat.alTableGuest[i])[0]);
                    aList.Add(gtSeat.alTableName[i]);
                    gtSeatIf.alTableName.Add(aList);
                }
            }
        }

        /// <summary>
        /// 記録から変数取得
        /// </summary>
        private void GetSeatIf()
        {
            // Loads gtSeat from gtSeatIf and initialises the pickers; it must run after InitialCmb
            // and before SetCmb and ShowList. alTableGuest is still empty on entry, and table
            // lists are created on demand through GetTableNo, so they appear in the order tables
            // are first seen.
            int iGuestsMax = gtSeat.dsNames.Tables[0].Rows.Count;
            int i, j;
            int iGuestNo;
            int[,] iTemGuestTableNo = new int[gtSeat.iRowMaxNum, gtSeat.iColMaxNum];
            int iTableX, iTableY, iRefX, k, iCnt_MaxTableNum = 0;
            ArrayList alTemGuestNo = new ArrayList();

            //変数取得
            //色
            gtSeat.clBgColor = Color.FromArgb((int)gtSeatIf.uiBgColor);
            // FromArgb on the stored int restores exactly the ARGB value SetSeatIf wrote, alpha
            // included.
            gtSeat.clLeadColor = Color.FromArgb((int)gtSeatIf.uiLeadColor);
            gtSeat.clGuestColor = Color.FromArgb((int)gtSeatIf.uiGuestColor);
            gtSeat.clDateColor = Color.FromArgb((int)gtSeatIf.uiDateColor);
            gtSeat.clPlaceColor = Color.FromArgb((int)gtSeatIf.uiPlaceColor);
            gtSeat.clSeatNameColor = Color.FromArgb((int)gtSeatIf.uiSeatNameColor);
            gtSeat.clBrideNameColor = Color.FromArgb((int)gtSeatIf.uiBrideNameColor);
            gtSeat.clGuestCharColor = Color.FromArgb((int)gtSeatIf.uiGuestCharColor);
            gtSeat.clTitleColor = Color.FromArgb((int)gtSeatIf.uiTitleColor);

            //テーブル配列初期化、取り込み
            for (j = 0; j < gtSeat.iRowMaxNum; j++)
            {
                for (i = 0; i < gtSeat.iColMaxNum; i++)
                {
                    iTemGuestTableNo[i, j] = 65535;
                    // After both loops this counter equals iRowMaxNum × iColMaxNum, which is 100
                    // possible tables.
                    iCnt_MaxTableNum++;
                }
            }
            // alTemGuestNo[guest] becomes that guest's stored seat position, which is 65535 when
            // the guest is unassigned; the sorting loop below compares against it.
            for (i = 0; i < iGuestsMax; i++)
            {
                iTableY = gtSeatIf.iGuestTableNo[i, 0];
                iRefX = gtSeatIf.iGuestTableNo[i, 1];

               alTemGuestNo.Add(iRefX);
            }

            //テーブル名
            gtSeat.alTableName = new ArrayList();
            // Pre-filled with 100 blank names. GetTableNo appends one more blank for each list it
            // creates, so this list stays longer than alTableGuest, and names are looked up by
            // list position.
            for (i = 0; i < iCnt_MaxTableNum; i++)
            {
                gtSeat.alTableName.Add("");
            }
            for (i = 0; i < gtSeatIf.alTableName.Count; i++)
            {
                iTableY = (int)((ArrayList)gtSeatIf.alTableName[i])[0];
                // alTableGuest starts empty here, so with distinct stored IDs each lookup creates
                // a new list and iTemInt equals i; positions beyond the 100 pre-filled slots are
                // skipped.
                int iTemInt = GetTableNo(iTableY);
                if (iTemInt < iCnt_MaxTableNum)
                    gtSeat.alTableName[iTemInt] = ((ArrayList)gtSeatIf.alTableName[iTemInt])[1];
            }
                // 卓/介者順に並び換え
                for (i = 0; i < iGuestsMax; i++)
            {
                // Guests are processed in guest-number order and inserted one at a time, so each
                // table list is built as an insertion sort on the stored seat position.
                iTableY = gtSeatIf.iGuestTableNo[i, 0];
                if (iTableY == 65535)   // 未割り当て列席
                {
                    // Unassigned guests are added in ascending guest number, the same order that
                    // ClearFromTable restores by sorting.
                    gtSeat.alNoAllocGuest.Add(i);

                }
                else                    // 卓割り当て該当
                {
                    iTableX = gtSeatIf.iGuestTableNo[i, 1];
                    int k2, iTableNo;
                    bool bInsert = false;

                    iTableNo = GetTableNo(iTableY);
                    k2 = ((ArrayList)gtSeat.alTableGuest[iTableNo]).Count;
                    // Example: guests A, B and C at one table with stored positions 2, 0 and 1
                    // give [A]; then [B, A], because A's 2 > 0; then [B, C, A], because B's 0 is
                    // not > 1 but A's 2 is. Guests with equal positions keep their arrival order.
                    for (k = 1; k < k2; k++)
                    {
                        iGuestNo = (int)((ArrayList)gtSeat.alTableGuest[iTableNo])[k];
                        //隣に着く可能性があるやつと比較!!;
                        if ((int)alTemGuestNo[iGuestNo] > iTableX)
                        {
                            ((ArrayList)gtSeat.alTableGuest[iTableNo]).Insert(k, i);
                            bInsert = true;
                            break;
                        }

                    }
                    if (!bInsert)
                    {
                        ((ArrayList)gtSeat.alTableGuest[iTableNo]).Add(i);
                    }

                }
                //ボタンの色初期化
                BtnColorBack.BackColor = Color.FromArgb((int)gtSeatIf.uiBgColor);
                // These button updates sit inside the guest loop, so they repeat once per guest;
                // with no guests they are skipped here, and the constructor sets them afterwards.
                BtnColorGuest.BackColor = Color.FromArgb((int)gtSeatIf.uiGuestColor);
                BtnColorLead.BackColor = Color.FromArgb((int)gtSeatIf.uiLeadColor);
                BtnColorDate.BackColor = gtSeat.clDateColor;
                BtnColorPlace.BackColor = gtSeat.clPlaceColor;
                BtnColorSeatName.BackColor = gtSeat.clSeatNameColor;
                BtnColorBrideName.BackColor = gtSeat.clBrideNameColor;
                BtnColorGuestChar.BackColor = gtSeat.clGuestCharColor;
                BtnColorTitle.BackColor = gtSeat.clTitleColor;

                //ボタンの文字色初期化
                BtnColorBack.ForeColor = GetCompColor(gtSeat.clBgColor);
                BtnColorGuest.ForeColor = GetCompColor(gtSeat.clGuestColor);
                BtnColorLead.ForeColor = GetCompColor(gtSeat.clLeadColor);
                BtnColorDate.ForeColor = GetCompColor(gtSeat.clDateColor);
                BtnColorPlace.ForeColor = GetCompColor(gtSeat.clPlaceColor);
                BtnColorSeatName.ForeColor = GetCompColor(gtSeat.clSeatNameColor);
                BtnColorBrideName.ForeColor = GetCompColor(gtSeat.clBrideNameColor);
                BtnColorGuestChar.ForeColor = GetCompColor(gtSeat.clGuestCharColor);
                // bRegisted is copied on the next line, also inside the loop, so an empty guest
                // table leaves it false, and printed pages then carry the trial watermark.
                BtnColorTitle.ForeColor = GetCompColor(gtSeat.clTitleColor);

                //トライアル記録フラグ
                gtSeat.bRegisted = gtSeatIf.bRegisted;

            }



            // フォント
            TxtFontName.Font = gtSeatIf.fnt;
            // The stored font must be non-null; only its family name is displayed, and drawing
            // later uses its family and style.
            TxtFontName.Text = gtSeatIf.fnt.FontFamily.Name.ToString();

            // テーブル行数
            if (gtSeatIf.uiTableRowsNum < 1)     // 下限矯正
                gtSeat.iRowsTableNum = 1;
            else if (gtSeatIf.uiTableRowsNum > gtSeat.iRowMaxNum) // 上限矯正
                gtSeat.iRowsTableNum = gtSeat.iRowMaxNum;
            else
                gtSeat.iRowsTableNum = (int)gtSeatIf.uiTableRowsNum;

            // テーブル列数
            gtSeat.iColsTableNum = new int[gtSeat.iRowMaxNum];
            // Both arrays are sized for all 10 rows, so a row added later through CmbHeight
            // already has a slot for its column count.
            gtSeat.iColsTableOldNum = new int[gtSeat.iRowMaxNum];

            // Old counts start at zero and are set equal to the new ones at the end of this
            // method, so the first SetCmb call finds nothing to add or remove.
            gtSeat.iRowsTableOldNum = 0;
            for (i = 0; i < gtSeat.iColsTableOldNum.Count(); i++)
            {
                gtSeat.iColsTableOldNum[i] = 0;
            }

            for (j = 0; j < gtSeat.iRowsTableNum; j++)
            {
                // A column count below 1 becomes 1, and one above iColMaxNum becomes iColMaxNum.
                if (gtSeatIf.uiTableColsNum[j] < 1)     // 下限矯正
                    gtSeat.iColsTableNum[j] = 1;
                else if (gtSeatIf.uiTableColsNum[j] > gtSeat.iColMaxNum) // 上限矯正
                    gtSeat.iColsTableNum[j] = gtSeat.iColMaxNum;
                else
                    gtSeat.iColsTableNum[j] = (int)gtSeatIf.uiTableColsNum[j];

                // Both row pickers get one item per active row, with values 1..rows.
                CmbSelectLine.Items.Add(j + 1);
                CmbTableRow.Items.Add(j + 1);
            }

            //テーブル選択を表示
            CmbTableRow.SelectedIndex = 0;
            CmbSelectLine.SelectedIndex = 0;

            // Rows beyond the active count get a default of 3 columns, which is used if CmbHeight
            // adds them later.
            for (j = gtSeat.iRowsTableNum; j < gtSeat.iRowMaxNum; j++)
            {
                gtSeat.iColsTableNum[j] = 3;    //3は適当
            }

            // CmbHeight already holds 1..10 from InitialCmb, so index rows − 1 shows the loaded
            // count; setting SelectedIndex from code does not raise SelectionChangeCommitted, so
            // no handler runs here.
            CmbHeight.SelectedIndex = gtSeat.iRowsTableNum - 1;

            for (j = 0; j < gtSeat.iColMaxNum; j++)
            {
                CmbWidthTableNum.Items.Add((object)(j + 1));
            }

            // Uses the column count of the last active row, since CmbHeight.SelectedIndex is rows
            // − 1; the later SetCmb call resets it to the row selected in CmbSelectLine.
            CmbWidthTableNum.SelectedIndex = gtSeat.iColsTableNum[CmbHeight.SelectedIndex] - 1;
            for (j = 0; j < gtSeat.iColsTableNum[CmbTableRow.SelectedIndex]; j++)
            {
                CmbTableCol.Items.Add((object)(j + 1));
            }
            CmbTableCol.SelectedIndex = 0;

            gtSeat.iRowsTableOldNum = gtSeat.iRowsTableNum;
            for (i = 0; i < gtSeat.iColsTableOldNum.Count(); i++)
            {
                gtSeat.iColsTableOldNum[i] = gtSeat.iColsTableNum[i];
            }

             //テーブルの幅
            trackBarNames.Minimum = 0;
            // The stored width is clamped to the track bar Maximum of 4 before being assigned to
            // Value, which throws when given a value outside the range.
            gtSeat.iTableWidth = (int)gtSeatIf.uiTableWidth;
            if (trackBarNames.Maximum < gtSeat.iTableWidth)
                gtSeat.iTableWidth = trackBarNames.Maximum;

            trackBarNames.Value = gtSeat.iTableWidth;

        }

        /// <summary>
        /// 変数をコンボボックスに初期セット
        /// </summary>
        private void InitialCmb()
        {
             // Adds row counts 1..iRowMaxNum; item i holds i + 1, which SetCmb reads back as the
             // row count.
             for (int i = 0; i < gtSeat.iRowMaxNum; i++)
            {
                CmbHeight.Items.Add((object)(i + 1));
            }
            CmbHeight.SelectedIndex = 0;
        }

        /// <summary>
        /// 変数を記録類にセット
        /// </summary>
        private void SetCmb()
        {
            // Reconciles the pickers and guest assignments after the row count or the selected
            // line's column count changes. It compares the current counts with the OldNum copies,
            // returns guests from tables that disappear to the unassigned list, then rebuilds
            // CmbTableCol and the total table count. Called from the constructor and from the
            // CmbHeight, CmbSelectLine and CmbWidthTableNum handlers.
            int k,iSum =0;
            // Captured before any row items are removed, because removing the selected item can
            // reset CmbSelectLine's selection.
            int selectIndex = CmbSelectLine.SelectedIndex;
            // Saved because CmbTableCol is cleared and refilled further down, which drops its
            // selection.
            int iTableCol = CmbTableCol.SelectedIndex;

            //2017/9/17 生成がうまくいっていない問題に対応
            gtSeat.iRowsTableNum = (int)CmbHeight.Items[CmbHeight.SelectedIndex];

            if (gtSeat.iRowsTableOldNum != gtSeat.iRowsTableNum)
            {
                if (gtSeat.iRowsTableOldNum < gtSeat.iRowsTableNum)
                {
                    // Growing: adds items for the new rows to both row pickers; their column
                    // counts already exist in iColsTableNum, 3 by default.
                    for (k = gtSeat.iRowsTableOldNum; k < gtSeat.iRowsTableNum; k++)
                    {
                        CmbSelectLine.Items.Add(k + 1);
                        CmbTableRow.Items.Add(k + 1);
                    }
                }
                else
                {
                    // Shrinking: walks the removed rows from the highest down so the RemoveAt
                    // indices stay valid, and returns every guest at every column of those rows to
                    // the unassigned list.
                    for (k = gtSeat.iRowsTableOldNum - 1; k >= gtSeat.iRowsTableNum; k--)
                    {
                        CmbSelectLine.Items.RemoveAt(k);
                        CmbTableRow.Items.RemoveAt(k);

                        //テーブル配列更新
                        for (int i = 0; i < gtSeat.iColsTableNum[k]; i++)
                        {
                            int j, j2;
                            // Table ID for column i and removed row k, e.g. column 1, row 4 gives
                            // 104.
                            int iTableNo2, iTableNo = i * gtSeat.iRowMaxNum * 10 + k;
                            iTableNo2 = GetTableNo(iTableNo);

                            // Walks from the last guest back to element 1; each ClearFromTable
                            // call removes that element, so the count falls in step and element 0,
                            // the ID, is never touched.
                            for (j = ((ArrayList)gtSeat.alTableGuest[iTableNo2]).Count - 1; j > 0; j--)
                            {
                                if (((ArrayList)gtSeat.alTableGuest[iTableNo2]).Count > 1)
                                {
                                    j2 = (int)((ArrayList)gtSeat.alTableGuest[iTableNo2])[j];
                                                                       ClearFromTable(j2, i, k);
                                }
                            }
                        }
                    }

                    // If the selected row was among those removed, the new last row is selected
                    // instead.
                    if (CmbTableRow.SelectedIndex == -1)
                    {
                        CmbTableRow.SelectedIndex = CmbTableRow.Items.Count - 1;
                    }
                }

                // Example: rows 5 → 3 with line index 4 selected; 4 > 2, so both row pickers move
                // to index 2 and selectIndex follows.
                if (selectIndex > CmbHeight.SelectedIndex)
                {
                    CmbSelectLine.SelectedIndex = CmbHeight.SelectedIndex;
                    CmbTableRow.SelectedIndex = CmbHeight.SelectedIndex;
                    selectIndex = CmbHeight.SelectedIndex;
                }

                gtSeat.iRowsTableOldNum = gtSeat.iRowsTableNum;
            }

            // Column changes are checked only for the line chosen in CmbSelectLine, the only row
            // whose count CmbWidthTableNum can change.
            if (gtSeat.iColsTableNum[selectIndex] != gtSeat.iColsTableOldNum[selectIndex])
            {
                // When columns shrink, e.g. from 5 to 3, columns 4 and 3 (zero-based) are emptied,
                // which are IDs 400 + row and 300 + row, before the old count is updated.
                if (gtSeat.iColsTableOldNum[selectIndex] >= gtSeat.iColsTableNum[selectIndex])
                {
                    //テーブル配列更新
                    for (int i = gtSeat.iColsTableOldNum[selectIndex] - 1; i >= gtSeat.iColsTableNum[selectIndex]; i--)
                    {
                        int j, j2;
                        int iTableNo2, iTableNo = i * gtSeat.iRowMaxNum * 10 + selectIndex;
                        iTableNo2 = GetTableNo(iTableNo);

                        for (j = ((ArrayList)gtSeat.alTableGuest[iTableNo2]).Count - 1; j > 0; j--)
                        {
                            if (((ArrayList)gtSeat.alTableGuest[iTableNo2]).Count > 1)
                            {
                                j2 = (int)((ArrayList)gtSeat.alTableGuest[iTableNo2])[j];
                                ClearFromTable(j2, i, selectIndex);
                            }
                        }
                    }
                }
                if (CmbTableCol.SelectedIndex == -1)
                {
                    CmbTableCol.SelectedIndex = CmbTableCol.Items.Count - 1;
                }
                if (selectIndex > CmbHeight.SelectedIndex )
                {
                    CmbSelectLine.SelectedIndex = CmbHeight.SelectedIndex;
                    CmbTableRow.SelectedIndex = CmbHeight.SelectedIndex;
                }

                gtSeat.iColsTableOldNum[selectIndex] = gtSeat.iColsTableNum[selectIndex];
            }
            // Shows the column count of the line being edited, as index count − 1.
            CmbWidthTableNum.SelectedIndex = gtSeat.iColsTableNum[selectIndex]-1;

            //横のテーブル数の設定
            CmbTableCol.Items.Clear();
            // CmbTableCol lists the columns of the row in CmbTableRow, which may differ from the
            // row in CmbSelectLine.
            for (k = 0; k < gtSeat.iColsTableNum[CmbTableRow.SelectedIndex]; k++)
            {
                CmbTableCol.Items.Add(k + 1);
            }

            // Keeps the previous column if it still exists, otherwise selects the last one.
            // Example: saved index 4 with a row of 3 columns gives index 2.
            if (iTableCol + 1 > gtSeat.iColsTableNum[CmbTableRow.SelectedIndex])
                CmbTableCol.SelectedIndex = gtSeat.iColsTableNum[CmbTableRow.SelectedIndex] - 1;
            else
                CmbTableCol.SelectedIndex = iTableCol;

            //全部のテーブル数の設定
            for (k = 0; k < gtSeat.iRowsTableNum; k++)
            {
                // Total tables is the sum of the active rows' column counts, e.g. 3, 4 and 2 give
                // 9.
                iSum += gtSeat.iColsTableNum[k];
            }
            TxtAllTableNum.Text = iSum.ToString();
        }

        /// <summary>
        /// lsitAllの初期化
        /// </summary>
        private void InitialList()
        {
            gtSeat.alTableGuest[0] = new ArrayList();

        }

        /// <summary>
        /// list表示
        /// </summary>
        private void ShowList()
        {
            // Builds every guest's display name, refills listAll with the unassigned guests, and
            // refreshes listTable for the selected table.
            string sList;
            int i;
            int iListWidth = 1;
            bool bSpace = false;

            this.listAll.Items.Clear();

            for (i = 0; i < gtSeat.dsNames.Tables[0].Rows.Count; i++)
            {
                sList = "";
                bSpace = false;
                // Columns 0, 1 and 2 of each row are joined and DBNull values are skipped. A space
                // is inserted only when column 0 was present, so (A, B, C) gives "A B C" and
                // (null, B, C) gives "BC".
                if (gtSeat.dsNames.Tables[0].Rows[i][0] != System.DBNull.Value)
                {
                    sList += (string)gtSeat.dsNames.Tables[0].Rows[i][0];
                    bSpace = true;
                }
                if (gtSeat.dsNames.Tables[0].Rows[i][1] != System.DBNull.Value)
                {
                    // 2013/06/18 名前の姓と名の間に半角スペースを挿入する様に訂正
                    if (bSpace == true)
                        sList += " ";
                    sList += (string)gtSeat.dsNames.Tables[0].Rows[i][1];
                }
                if (gtSeat.dsNames.Tables[0].Rows[i][2] != System.DBNull.Value)
                {
                    // 2013/06/18 名前の姓と名の間に半角スペースを挿入する様に訂正
                    if (bSpace == true)
                        sList += " ";
                    sList += (string)gtSeat.dsNames.Tables[0].Rows[i][2];
                }

                // Stored by guest index so that listAll, listTable and DrawSeat all show the same
                // text.
                gtSeat.sNames[i] = sList;   //ほかのリストボックスに亜使い回し
                if (iListWidth < sList.Length)
                    iListWidth = sList.Length;
            }

            // Longest name length, at least 1; DrawSeat divides by it to size the name font and
            // multiplies by it to place names on the right side of a table.
            gtSeat.iMaxNameLength = iListWidth;//サイズを拡張しよう
            for (i = 0; i < gtSeat.alNoAllocGuest.Count; i++)
            {
                int k = (int)gtSeat.alNoAllocGuest[i];
                this.listAll.Items.Add(gtSeat.sNames[k]);
            }

            int selectWidth = CmbTableCol.SelectedIndex;
            int selectHeight = CmbTableRow.SelectedIndex;
            // Looking up the selected table here also creates its list if it does not exist yet.
            int iTableNo = selectWidth * gtSeat.iRowMaxNum*10 + selectHeight;
            int iTableNo2 = GetTableNo(iTableNo);

            RefreshTableName(iTableNo2);
        }

        /// <summary>
        /// テーブルへの割り振り指名とその実行関数
        /// </summary>
        /// <param name="aiGuestNo"></param>
        /// <param name="aiTableNoX"></param>
        /// <param name="aiTableNoY"></param>
        private void SetToTable(int aiGuestNo, int aiTableNoX, int aiTableNoY)
        {
            // Moves guest aiGuestNo from the unassigned list to the last seat of the table at
            // column aiTableNoX, row aiTableNoY. If the guest is not found among the unassigned
            // guests, the search result stays 65535 and nothing changes.
            int i;
            int indexAll = 65535;
            int iTableNo, iTableXY;
            // Selections before the change; ReturenListIndex restores them at the end.
            int x = listAll.SelectedIndex;
            int y = listTable.SelectedIndex;

            for (i = 0; i < gtSeat.alNoAllocGuest.Count; i++)
            {
                if ((int)gtSeat.alNoAllocGuest[i] == aiGuestNo)
                {
                    indexAll = i;
                    break;
                }
            }

            // 配列に割り振りできている？
            if (indexAll != 65535)
            {
                //テーブル割り当て
                // テーブル振り分け

                iTableXY = aiTableNoX * gtSeat.iRowMaxNum*10 + aiTableNoY;
                // New guests always take the last seat; BtnUp_Click and BtnDown_Click reorder them
                // afterwards.
                iTableNo = GetTableNo(iTableXY);
                ((ArrayList)gtSeat.alTableGuest[iTableNo]).Add(aiGuestNo);

                //リストから削除 RemoveAt


                listAll.Items.RemoveAt(indexAll);
                // listAll and alNoAllocGuest are removed at the same index to keep them parallel;
                // the item now at that index, or the new last item, is selected.
                int iCount = listAll.Items.Count;
                if (iCount > 0)
                {
                    if (indexAll >= iCount)
                        listAll.SelectedIndex = iCount - 1;
                    else
                        listAll.SelectedIndex = indexAll;
                }
                gtSeat.alNoAllocGuest.RemoveAt(indexAll);


                //テーブルのリストボックスを更新
                RefreshTableName(iTableNo);

                // Restores the earlier selections, clamped to the new item counts.
                ReturenListIndex(x, y);
            }
        }


        /// <summary>
        /// リストボックスのテーブルを更新
        /// </summary>
        /// <param name="aiTableNo"></param>
        private void RefreshTableName(int aiTableNo)
        {

            //テーブルのリストボックスを更新
            this.listTable.Items.Clear();
            // Starts at 1 because element 0 is the table ID.
            for (int j = 1; j < ((ArrayList)gtSeat.alTableGuest[aiTableNo]).Count; j++)
            {
                int k = (int)((ArrayList)gtSeat.alTableGuest[aiTableNo])[j];
                this.listTable.Items.Add(gtSeat.sNames[k]);
            }

            // Count includes the ID element, so a table with 4 guests records 5.
            if (((ArrayList)gtSeat.alTableGuest[aiTableNo]).Count > gtSeat.iMaxTableMembers)
            {
                gtSeat.iMaxTableMembers = ((ArrayList)gtSeat.alTableGuest[aiTableNo]).Count;
            }
        }


        /// <summary>
        /// テーブルから席を解除してinitに戻す
        /// </summary>
        /// <param name="aiGuestNo"></param>
        /// <param name="aiTableNoX"></param>
        /// <param name="aiTableNoY"></param>
        private void ClearFromTable(int aiGuestNo, int aiTableNoX, int aiTableNoY)
        {
            // Returns guest aiGuestNo at the table in column aiTableNoX, row aiTableNoY to the
            // unassigned list, and refreshes both list boxes; if the guest is not at that table
            // the data is left unchanged.
            int j, iTableNo, iTableXY;
            int index = 65535;
            int x = listAll.SelectedIndex;
            int y = listTable.SelectedIndex;

            // テーブル検索
            iTableXY = aiTableNoX * gtSeat.iRowMaxNum*10 + aiTableNoY;
            iTableNo = GetTableNo(iTableXY);
            // GetTableNo returns 65535 only for the ID 65535, so for real coordinates this check
            // passes and the table list is created if it was missing.
            if (iTableNo != 65535)
            {
                for (j = 1; j < ((ArrayList)gtSeat.alTableGuest[iTableNo]).Count; j++)
                {
                    if ((int)((ArrayList)gtSeat.alTableGuest[iTableNo])[j] == aiGuestNo)
                    {
                        //※ゲスト番号はテーブルに1つのみ存在する前提で検索
                        index = j;
                        break;
                    }
                }

                // テーブルに割り振りできていたら値を削除
                if (index != 65535)
                {
                    ((ArrayList)gtSeat.alTableGuest[iTableNo]).RemoveAt(index);
                    gtSeat.alNoAllocGuest.Add(aiGuestNo);
                    // Sorting restores ascending guest-number order, so a returned guest reappears
                    // at its data-set position in listAll.
                    gtSeat.alNoAllocGuest.Sort();
                    RefreshListAll();

                    //listTableのリフレッシュ
                    int iTemList = listTable.SelectedIndex;
                    // Rebuilds listTable for the table that changed and keeps the previous
                    // selection, clamped to the last remaining item.
                    this.listTable.Items.Clear();
                    int iCount = 0;
                    for (j = 1; j < ((ArrayList)gtSeat.alTableGuest[iTableNo]).Count; j++)
                    {
                        int k = (int)((ArrayList)gtSeat.alTableGuest[iTableNo])[j];
                        this.listTable.Items.Add(gtSeat.sNames[k]);
                        iCount++;
                    }
                    if (iCount > 0)
                    {
                        if (iTemList >= iCount-1)
                            listTable.SelectedIndex = iCount-1;
                        else
                            listTable.SelectedIndex = iTemList;
                    }

                }
            }

            ReturenListIndex(x, y);

        }

        /// <summary>
        /// リストボックス更新
        /// </summary>
        private void RefreshListAll()
        {
            int i;

            // The previous selection is clamped against the list before it is rebuilt;
            // ClearFromTable adds a guest before calling this, so the restored index still exists.
            int index = this.listAll.SelectedIndex;
            if (index >= this.listAll.Items.Count)
                index = this.listAll.Items.Count - 1;
            this.listAll.Items.Clear();
            for (i = 0; i < gtSeat.alNoAllocGuest.Count; i++)
            {
                this.listAll.Items.Add(gtSeat.sNames[(int)gtSeat.alNoAllocGuest[i]]);
            }
            this.listAll.SelectedIndex = index;
        }

        /// <summary>
        /// リストボックスのインデックスをとにかく0に戻す
        /// </summary>
        private void RefreshListIndex()
        {
            // Empty lists are skipped, since setting index 0 on an empty list box would throw.
            if (listAll.Items.Count != 0)
                listAll.SelectedIndex = 0;

            if (listTable.Items.Count != 0)
                listTable.SelectedIndex = 0;
        }

        /// <summary>
        /// リストボックスのインデックスを指定のインデックスに戻す
        /// </summary>
        /// <param name="aiAllIndex">全ゲスト一覧で選択するインデックス</param>
        /// <param name="aiTableIndex">テーブルのゲスト一覧で選択するインデックス</param>
        private void ReturenListIndex(int aiAllIndex, int aiTableIndex)
        {
            ListBox[] lGuests = { listAll, listTable };
            // Casting to uint turns −1 (no selection) into 4294967295, which exceeds any last
            // index. An unselected list therefore ends up with its last item selected; for
            // example, −1 with 3 items selects index 2.
            uint[] u = { (uint)aiAllIndex, (uint)aiTableIndex };

            //iにはリストボックスの数が管理される
            for (int i = 0; i < lGuests.Count(); i++)
            {
                // Empty lists are left alone, since any SelectedIndex other than −1 would throw.
                if (lGuests[i].Items.Count != 0)
                {
                    if (lGuests[i].Items.Count - 1 < u[i])
                        lGuests[i].SelectedIndex = lGuests[i].Items.Count - 1;
                    else
                        lGuests[i].SelectedIndex = (int)u[i];
                }
            }

        }

        /// <summary>
        /// テーブルの番号を調べる
        /// </summary>
        /// <param name="aiTableID">テーブル固有の番号（Xとか入ってる）</param>
        /// <returns>テーブルがあった場所</returns>
        private int GetTableNo(int aiTableID)
        {
            // Maps a table ID to its position in alTableGuest by a linear search on element 0. An
            // unknown ID gets a new list [ID] appended plus a blank name in alTableName, so
            // callers may rely on a lookup creating the table. Example: with lists for IDs 0 and
            // 100, ID 100 gives 1, and ID 201 creates position 2.
            int iTableNo = 65535;

            // 65535 is the unassigned marker and is passed through without creating a list.
            if (aiTableID == 65535)
            {
                iTableNo = 65535;
            }
            else
            {
                for (int i = 0; i < gtSeat.alTableGuest.Count; i++)
                {
                    // テーブルのNoがあるかどうかを調べる
                    if ((((ArrayList)gtSeat.alTableGuest[i]).Count != 0) &&
                        (aiTableID == (int)((ArrayList)gtSeat.alTableGuest[i])[0]))
                    {
                        iTableNo = i;
                        break;
                    }
                }

                //テーブルが無かったら配列を作成する
                if (iTableNo == 65535)
                {
                    ArrayList aList = new ArrayList();
                    aList.Add(aiTableID);
                    gtSeat.alTableGuest.Add(aList);
                    iTableNo = gtSeat.alTableGuest.Count - 1;
                    // Keeps alTableName at least as long as alTableGuest, so names looked up by
                    // list position stay in range.
                    gtSeat.alTableName.Add("");
                }
            }
            return (iTableNo);
        }

        /// <summary>
        /// テーブルとテーブル配置の削除。undo用の関数だから未記入
        /// </summary>
        /// <param name="aiGuestNo"></param>
        /// <param name="aiTableNo"></param>
        private void ClearFromTable(int aiGuestNo, int[] aiTableNo)
        {

        }

        /// <summary>
        /// 横のテーブル数調整
        /// </summary>
        /// <param name="aiRowsIndex"></param>
        private void SetCmbWidth(int aiRowsIndex)
        {
            CmbWidthTableNum.Items.Clear();
            for (int i = 0; i < gtSeat.iColsTableNum[aiRowsIndex]; i++)
            {
                CmbWidthTableNum.Items[i] = (object)i;
            }
        }

        /// <summary>
        /// リストボックスの初期化
        /// </summary>
        private void initialListBoxNames()
        {
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 印刷ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);

            // Page setup allows zero margins and starts in landscape; the document is printed only
            // if the dialog returns OK.
            PageSetupDialog printerPageSettingDialog = new PageSetupDialog();
            printerPageSettingDialog.Document = this.printDocument1;
            printerPageSettingDialog.EnableMetric = true;
            printerPageSettingDialog.MinMargins = new Margins(0, 0, 0, 0);
            // PrintPage reads this Landscape flag again to decide which margin side becomes the
            // bitmap width.
            printDocument1.DefaultPageSettings.Landscape = true;    //ランドスケープ
            //余白。10mmならmm10じゃないと無理そう
            printerPageSettingDialog.PageSettings.Margins.Left = InchConvUnit(0);
            printerPageSettingDialog.PageSettings.Margins.Right = InchConvUnit(0);
            printerPageSettingDialog.PageSettings.Margins.Top = mmConvUnit(0);
            printerPageSettingDialog.PageSettings.Margins.Bottom = mmConvUnit(0);
            if (printerPageSettingDialog.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }

        /// <summary>
        /// インチで受け取った値をドットに変換する用の関数 // 100.0はもとの距離？なんか100なんとか
        /// </summary>
        /// <param name="inch">インチで入力</param>
        ///<returns>変換後の値</returns>
        private int InchConvUnit(double inch)
        {
            // Example: 1 gives 1 × 100 × 2.54 = 254; the calls here pass 0, so both side margins
            // start at 0.
            return ((int)(inch * 100.0 * 2.54));
        }

        /// <summary>
        /// mmで受け取った値をドットに変換する用の関数
        /// </summary>
        /// <param name="mm">mmで入力</param>
        ///<returns>変換後の値</returns>
        private int mmConvUnit(double mm)
        {
            // Example: 1 gives 10; the calls here pass 0, so the top and bottom margins start at
            // 0.
            return ((int)(mm * 10));
        }

        /// <summary>
        /// 印刷実行用の関数
        /// </summary>
        /// <param name="e"> ：印刷ページの設定用の引数</param>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Renders a fresh bitmap at printer resolution with DrawSeat in mode 0, so the star
            // marker is skipped and the trial watermark may be drawn, then places that bitmap at
            // the margin origin.
            int height, width, printH, printW;
            Bitmap bmpData;
            int marginTop,marginLeft;

            height = e.MarginBounds.Height;
            width = e.MarginBounds.Width;

            // Pixel page units make DrawImage positions and sizes device pixels, which matches the
            // bitmap's own pixel size.
            e.Graphics.PageUnit = GraphicsUnit.Pixel;

            // MarginBounds is in hundredths of an inch. In landscape its two sides are swapped
            // into height and width here, and the next block swaps them again, so printH comes
            // from the width and becomes the bitmap's width.
            if (printDocument1.DefaultPageSettings.Landscape)
            {
                height = e.MarginBounds.Width;
                width = e.MarginBounds.Height;
            }
            else
            {
                height = e.MarginBounds.Height;
                width = e.MarginBounds.Width;
            }
            //事前に調べておく
            if (printDocument1.DefaultPageSettings.Landscape)
            {
                // Converts hundredths of an inch to pixels: × 254 / 1000 gives whole millimetres,
                // then × DPI / 25.4. Example: 1169 at 600 DPI gives 296 mm, which gives 6992
                // pixels.
                printH = (int)(height * 254 / 1000 * e.Graphics.DpiY / 25.4);   //254mmは横の最大値
                printW = (int)(width * 254 / 1000 * e.Graphics.DpiX / 25.4);    //高さの最大値z
            }
            else
            {
                printW = (int)(height * 254 / 1000 * e.Graphics.DpiY / 25.4);   //254mmは横の最大値
                printH = (int)(width * 254 / 1000 * e.Graphics.DpiX / 25.4);    //高さの最大値z
            }

            // Applies the same hundredths-of-an-inch to pixel conversion to the margin offsets.
            marginTop = GetCmFromInch(e.MarginBounds.Top, (int)e.Graphics.DpiY);
            marginLeft = GetCmFromInch(e.MarginBounds.Left, (int)e.Graphics.DpiX);

            // The bitmap width is printH, the long side in landscape; DrawSeat receives it as
            // aiXdot.
            bmpData = new Bitmap(printH, printW);

            // Matching the printer DPI keeps the bitmap from being rescaled for resolution, and
            // DrawImage is also given its explicit pixel size.
            bmpData.SetResolution(e.Graphics.DpiX, e.Graphics.DpiY);

            DrawSeat(bmpData, printH, printW, 0);

            e.Graphics.DrawImage(bmpData, marginLeft, marginTop, bmpData.Width, bmpData.Height);
            // The bitmap is disposed after drawing; setting HasMorePages to false ends the job
            // after one page.
            bmpData.Dispose();

            e.HasMorePages = false;
        }

        /// <summary>
        /// Converts a length in hundredths of an inch to pixels at aiDpi, truncating to whole
        /// millimetres first. Example: 50 at 600 DPI gives 12 mm, which gives 283 pixels.
        /// </summary>
        private int GetCmFromInch(int aiInch, int aiDpi)
        {
            int iCm = (int)(aiInch * 254 / 1000 * aiDpi / 25.4);
            return (iCm);
        }

        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// ドラッグ、ドロップ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_DragEnter(object sender, DragEventArgs e)
        {
            // Only bitmap data is accepted, with a copy effect; other drags keep the default
            // no-drop effect.
            if (e.Data.GetDataPresent(DataFormats.Bitmap) == true)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void pictureBox1_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 座席図を描画する関数。
        /// </summary>
        /// <param name="abmpData">Imageの実体</param>
        /// <param name="aiXdot">描画領域のx</param>
        /// <param name="aiYdot">描画領域のy</param>
        /// <param name="aiMode">印刷モードかプレビューモードか判定のため</param>
        private void DrawSeat(Image abmpData, int aiXdot, int aiYdot, int aiMode)
        {
            // Draws the whole chart into abmpData, which is aiXdot × aiYdot pixels: background,
            // family names and title, the couple, date and venue, the head table, then each row of
            // tables with names and guests. Mode 1 is the preview and marks the selected table
            // with a star; any other mode can add the trial watermark. Lookups through GetTableNo
            // create lists for every visible table. sBride must be at least 2 × 2 with non-null
            // strings, and sPlace must be non-null.
            int[] iTitlePoint = new int[2];
            string sGuestsSeatNames;
            int[] iTablePoint = new int[2];
            int iWidth, iHeight, iPos, i, j, iDataLength, jj, iDt;
            int[] iTableSize = new int[2];
            int iRows = 0;
            int[] iTableSpace = new int[2];
            int iT, iTX, iTY, iPeWidth, iTYh;
            int[] iPlacePoint = new int[2];
            int[] iClearPoint = new int[2];
            int[] iLeadPoint = new int[2];
            Font fnt, fntG, fntL;
            int iTableNo = 0;

            int iTableMembers = 0;
            int iTWidth;
            int iNameSize;
            StringFormat stringf = new StringFormat(StringFormat.GenericDefault);   // 2010/11/03 追加
            SolidBrush brushCG = new SolidBrush(gtSeat.clGuestCharColor);    // 2011/09/24 追加

            if (aiXdot < aiYdot)
                iT = aiXdot;
            else
                iT = aiYdot;
            stringf.Alignment = StringAlignment.Center;
            stringf.LineAlignment = StringAlignment.Near;

            // iTableMembers becomes the largest list count, including the ID element, over all
            // lists, even those for tables that are no longer shown.
            for (int k = 0; k < gtSeat.alTableGuest.Count; k++)
            {
                int iCount = ((ArrayList)gtSeat.alTableGuest[k]).Count;

                if (iTableMembers < iCount)
                    iTableMembers = iCount;
            }

            iTablePoint[0] = CmbTableCol.SelectedIndex;
            iTablePoint[1] = CmbTableRow.SelectedIndex;

            // For 855 × 605 the head table is 213 × 30; these values also scale the title.
            iTitlePoint[0] = aiXdot / 4;
            iTitlePoint[1] = aiYdot / 20;

            // テーブル横間隔を計算
            iTableSpace[0] = aiXdot / 2;
            // The canvas center, (427, 302) for the preview, is where the watermark is drawn.
            iTableSpace[1] = aiYdot / 2;

            // ビットマップ作成
            Graphics g = Graphics.FromImage(abmpData);
            SolidBrush brush = new SolidBrush(gtSeat.clBgColor);

            g.FillRectangle(brush, 0, 0, aiXdot, aiYdot);
            brush.Dispose();

            //高砂のテーブル
            iLeadPoint[0] = iTableSpace[0] - iTitlePoint[0] / 2;
            // The head table is centered horizontally: 427 − 213 / 2 = 321, at y = 60.
            iLeadPoint[1] = iTitlePoint[1] * 2;

            iPeWidth = aiXdot / 100;
            iTYh = aiYdot / 90;


            //タイトル

            SolidBrush brushT = new SolidBrush(gtSeat.clTitleColor);    // 2011/09/24 追加
            int iMlcount, iScalar, iDat;
            Size sizeC;
            int indexS;

            if (gtSeat.sBride[0, 0].Length > gtSeat.sBride[1, 0].Length)
            {
                iMlcount = gtSeat.sBride[0, 0].Length;
                indexS = 0;
            }
            else
            {
                iMlcount = gtSeat.sBride[1, 0].Length;
                indexS = 1;
            }
            // The family-name font shrinks as the longer family name grows. For a 605-pixel short
            // side and 3 characters, 605 / 35 / 3 = 5 pixels. Empty names count as one character.
            if (iMlcount == 0) iMlcount = 1;
            iScalar = iT / 35 / iMlcount;
            fntG = new Font(TxtFontName.Font.FontFamily, iScalar, TxtFontName.Font.Style, GraphicsUnit.Pixel);   // フォント取得
            sizeC = TextRenderer.MeasureText(g, gtSeat.sBride[indexS, 0], fntG);
            // The second family line is placed 1.5 text heights below the first, and each family
            // name is followed by 家.
            g.DrawString(gtSeat.sBride[0, 0] + "家", fntG, brushT, iPeWidth, iTYh);
            g.DrawString(gtSeat.sBride[1, 0] + "家", fntG, brushT, iPeWidth, iTYh + sizeC.Height + sizeC.Height / 2);
            fntG.Dispose();


            iScalar = iScalar + iScalar / 2;
            fntG = new Font(TxtFontName.Font.FontFamily, iScalar, TxtFontName.Font.Style, GraphicsUnit.Pixel);   // フォント取得
            // The title font is 1.5 times the family-name size and starts 1.5 family-name widths
            // to the right of the left margin.
            g.DrawString("結婚式披露宴御席次", fntG, brushT, iPeWidth + sizeC.Width + sizeC.Width / 2, iTYh + sizeC.Height / 2);

            fntG.Dispose();
            brushT.Dispose();

            SolidBrush brushBN = new SolidBrush(gtSeat.clBrideNameColor);    // 2011/09/24 追加
            if (gtSeat.sBride[0, 1].Length > gtSeat.sBride[1, 1].Length)
            {
                iDataLength = gtSeat.sBride[0, 1].Length;
            }
            else
            {
                iDataLength = gtSeat.sBride[1, 1].Length;
            }
            // The couple's name font is 60 % of the head-table height, 18 pixels for the preview.
            iScalar = iTitlePoint[1] * 6 / 10;
            fntG = new Font(TxtFontName.Font.FontFamily, iScalar, TxtFontName.Font.Style, GraphicsUnit.Pixel);   // フォント取得
            sizeC = TextRenderer.MeasureText(g, gtSeat.sBride[0, 0], fntG);
            // The groom's and bride's names are centered at 1/5 and 4/5 of the head-table width, x
            // = 363 and 489 for the preview, just above the table.
            iPos = iLeadPoint[0] + iTitlePoint[0] / 5;
            iDat = iLeadPoint[0] + iTitlePoint[0] / 5 * 4;
            jj = iLeadPoint[1] - (sizeC.Height + sizeC.Height / 10);

            g.DrawString(gtSeat.sBride[0, 1], fntG, brushBN, iPos, jj, stringf);
            g.DrawString(gtSeat.sBride[1, 1], fntG, brushBN, iDat, jj, stringf);
            fntG.Dispose();

            fntG = new Font(TxtFontName.Font.FontFamily, iScalar / 3, TxtFontName.Font.Style, GraphicsUnit.Pixel);   // フォント取得
            sizeC = TextRenderer.MeasureText(g, "新郎", fntG);
            sizeC = TextRenderer.MeasureText(g, gtSeat.sBride[0, 0], fntG);
            // The 新郎/新婦 labels use a third of the name size, are shifted left by the groom's
            // family name measured in that small font, and are raised by 4/3 of its height.
            iWidth = iPos - sizeC.Width;
            j = iDat - sizeC.Width;
            jj = jj - (sizeC.Height + sizeC.Height / 3);
            g.DrawString("新郎", fntG, brushBN, iWidth, jj, stringf);
            g.DrawString("新婦", fntG, brushBN, j, jj, stringf);

            fntG.Dispose();
            brushBN.Dispose();

            //テーブル描画
            iWidth = iLeadPoint[1] + iTitlePoint[1] * 2;
            // Guest rows start at y = 120 for the preview; a bottom margin of height / 30 is kept,
            // so three rows share (605 − 120 − 20) / 3 = 155 pixels each.
            iPos = aiYdot / 30;
            iHeight = (aiYdot - iWidth - iPos) / gtSeat.iRowsTableNum;

            for (j = 0; j < gtSeat.iRowsTableNum; j++)
            {
                if (iRows < gtSeat.iColsTableNum[j])
                    iRows = gtSeat.iColsTableNum[j];
            }
            // The widest row sets the common table width. Example: 3 columns give 855 / 4 = 213
            // per slot, a table width of 213 − 17 = 196 and a height of 605 / 40 = 15.
            int iTsx = aiXdot / (iRows + 1);

            // フォントサイズ取得
            iTableSize[0] = iTsx - iTsx / 12;
            iTableSize[1] = aiYdot / 40;
            // The name font fits 90 % of half a table for the longest name; e.g. 196 / 2 × 9 / 10
            // / 8 = 11 pixels.
            iNameSize = iTableSize[0] / 2 * 9 / 10 / gtSeat.iMaxNameLength;
            int iTableHalfMax;
            int iFontSizeH;

            // The name font is also capped so the tallest table's name rows fit the row height: 6
            // guests give 3 name rows, and 155 / 3 = 51.
            iTableHalfMax = (iTableMembers - 1) >> 1;
            if (iTableHalfMax == 0)
                iFontSizeH = iHeight;
            else
                iFontSizeH = iHeight / iTableHalfMax;
            if (iNameSize > iFontSizeH)
            {
                iNameSize = iFontSizeH;
            }

            //あまりにでかくて描画不能を防ぐ。
            if (iNameSize == 0)
            {
                // Keeps the font size at least 1 pixel, since a zero size cannot be used to create
                // a Font.
                iNameSize = 1;
            }

            // The date and venue font is the short side / 50, 12 pixels for the preview.
            fnt = new Font(TxtFontName.Font.FontFamily, iT / 50, TxtFontName.Font.Style, GraphicsUnit.Pixel);   // フォント取得
            fntL = new Font(TxtFontName.Font.FontFamily, iNameSize, TxtFontName.Font.Style, GraphicsUnit.Pixel);   // フォント取得
            //→表示位置決定
            String sScaleArg = gtSeat.dtDate.Year.ToString()+ "年"+ gtSeat.dtDate.Month.ToString()+ "月"+gtSeat.dtDate.Day.ToString()+ "日";

            Size sizeB = TextRenderer.MeasureText(g, sScaleArg, fnt);
            StringReader strRead = new StringReader(gtSeat.sPlace);
            // The date and venue block is right-aligned by its widest line, whether that is the
            // date or any line of the venue.
            iDataLength = TextRenderer.MeasureText(g, sScaleArg, fnt).Width;

            while ((sGuestsSeatNames = strRead.ReadLine()) != null)
            {
                sizeB = TextRenderer.MeasureText(g, sGuestsSeatNames, fnt);

                if (sizeB.Width > iDataLength)
                    iDataLength = sizeB.Width;
            }
            strRead.Dispose();

            SolidBrush brushDate = new SolidBrush(gtSeat.clDateColor);    // 2011/09/24 追加
            // The block's left edge is the width minus (widest + width / 35); its y is the height
            // of the last measured line.
            iClearPoint[0] = aiXdot - (iDataLength + aiXdot / 35);
            //baseline用
            iClearPoint[1] = sizeB.Height;


            //日付
            g.DrawString(sScaleArg, fnt, brushDate, iClearPoint[0], iClearPoint[1]);
            brushDate.Dispose();

            //場所
            SolidBrush brushPalce = new SolidBrush(gtSeat.clPlaceColor);    // 2011/09/24 追加
            iPlacePoint[0] = iClearPoint[0];
            // The venue starts one line below the date; multi-line venue text is drawn as one
            // string.
            iPlacePoint[1] = iClearPoint[1] + sizeB.Height;
            g.DrawString(gtSeat.sPlace, fnt, brushPalce, iPlacePoint[0], iPlacePoint[1]); // 2010/11/03 変更
            brushPalce.Dispose();

            //高砂テーブル描画
            SolidBrush brushL = new SolidBrush(gtSeat.clLeadColor); // 2011/09/24 追加
            g.FillRectangle(brushL, iLeadPoint[0], iLeadPoint[1], iTitlePoint[0], iTitlePoint[1]);
            brushL.Dispose();

            //サイドテーブル描画
            SolidBrush brushG = new SolidBrush(gtSeat.clGuestColor); // 2011/09/24 追加
            for (j = 0; j < gtSeat.iRowsTableNum; j++)
            {
                // Slot spacing per row uses that row's own column count; if a slot would be no
                // wider than a table, the spacing drops to 80 % of the table width.
                iTsx = aiXdot / (gtSeat.iColsTableNum[j] + 1);
                if (iTsx <= iTableSize[0])
                    iTsx = iTableSize[0] * 8 / 10;
                // Top edge of row j, 120 + 155 × j for the preview.
                iTX = iWidth + iHeight * j;
                iRows = gtSeat.iColsTableNum[j];

                //偶数横だと中心にならないからまず1つと残り2つに別れる
                int testScar = iRows / 2;
                int iI = 1;
                iTY = 0;

                if (iRows == 0) iRows = 1;
                // Horizontal spread step: table width × 0.8 / columns, e.g. 196 × 8 / 3 / 10 = 52.
                iDt = iTableSize[0] * 8 / iRows / 10;

                if (iTableMembers >= 2)
                {
                    // Vertical step between name rows, from the largest table: with 7 list
                    // entries, 155 / 3 × 10 / (20 − width), i.e. 25 at width 0 and 31 at width 4.
                    iTY = iHeight / (((iTableMembers - 2) / 2 + 1)) * 10 / (20 - gtSeat.iTableWidth);
                }
                for (i = 0; i < iRows; i++)
                {
                    iTWidth = iTsx * (i + 1);

                    // Tables left of the middle shift left and tables right of it shift right, by
                    // more the further out they are; the middle one of an odd count stays. Example
                    // with 3 columns and step 52: centers 161, 426 and 691.
                    if (i * 10 + 5 < iRows * 10 / 2)
                    {
                        iTWidth = iTWidth - iDt * testScar;
                        testScar--;
                    }
                    else if (i * 10 + 5 > iRows * 10 / 2)
                    {
                        iTWidth = iTWidth + iDt * iI;
                        iI++;
                    }

                    iPos = iTWidth - iTableSize[0] / 2;
                    iTableNo = i * gtSeat.iRowMaxNum*10 + j;
                    // Looking up the table here creates its list and blank name if they are new.
                    int iTableNo2 = GetTableNo(iTableNo);

                    g.FillRectangle(brushG, iPos, iTX, iTableSize[0], iTableSize[1]);
                    // The table name is drawn centered on the table with a font no taller than the
                    // table and no wider than the table width divided by the name length.
                    if ((string)gtSeat.alTableName[iTableNo2] != "")
                    {
                        SolidBrush brushSN = new SolidBrush(gtSeat.clSeatNameColor);    // 2011/09/24 追加
                        int twith = iTableSize[0] / gtSeat.alTableName[iTableNo2].ToString().Length;
                        int theight = iTableSize[1];
                        int tFont;
                        if (theight > twith)
                            tFont = twith;
                        else
                            tFont = theight;

                        if (tFont <= 0) tFont = 1;
                        Font fntS = new Font(TxtFontName.Font.FontFamily, tFont, TxtFontName.Font.Style, GraphicsUnit.Pixel);
                        g.DrawString(gtSeat.alTableName[iTableNo2].ToString(), fntS , brushSN, iTWidth, iTX, stringf);
                        fntS.Dispose();
                    }
                    if (aiMode == 1)
                    {
                        // The preview marks the table picked in the row and column pickers with a
                        // star in the inverted guest color at alpha 192.
                        if ((i == iTablePoint[0]) && (j == iTablePoint[1]))
                        {
                            SolidBrush brushListG = new SolidBrush(Color.FromArgb(192, (gtSeat.clGuestColor.R ^ 255), (gtSeat.clGuestColor.G ^ 255), (gtSeat.clGuestColor.B ^ 255)));
                            Font fntStar = new Font("ＭＳ 明朝", iTableSize[1]);
                            g.DrawString("★", fntStar, brushListG, iPos, iTX);
                            fntStar.Dispose();
                            brushListG.Dispose();
                        }
                    }
                    // 卓番号を取得し、列席者名を表示

                    if (((ArrayList)gtSeat.alTableGuest[iTableNo2]).Count > 1)
                    {
                        int iGuestsCount = ((ArrayList)gtSeat.alTableGuest[iTableNo2]).Count;
                        int jTest = 0;
                        int j1;


                        // Name rows are at least one name-font height apart; this raised value
                        // carries on to later tables in the same row.
                        if (iTY < iNameSize)
                        {
                            iTY = iNameSize;
                        }


                        for (jj = 1; jj < iGuestsCount; jj++)
                        {
                            iDataLength = (int)((ArrayList)gtSeat.alTableGuest[iTableNo2])[jj];

                            // Odd seats go on the left, starting at the table's left edge, and
                            // even seats on the right, ending name-width short of its right edge;
                            // e.g. for a center of 426, x = 328 and 436.
                            if ((jj & 0x01) == 1)
                                iPos = iTWidth - iTableSize[0] / 2;	// 奇数名前座標
                            else
                                iPos = iTWidth + iTableSize[0] / 2 - iNameSize * gtSeat.iMaxNameLength ; //偶数名前座標
                            // Seats 1 and 2 sit just under the table; seat pair p sits p name-row
                            // steps below them. Example: 5 guests give left/right, left/right,
                            // left.
                            if ((jj - 1) / 2 == 0)
                            {
                                jTest = iNameSize / 2 + iTableSize[1];//余白＋テーブルの幅にしよう。
                                j1 = iTX + jTest;
                            }
                            else
                            {
                                j1 = iTX + jTest + iTY * ((jj - 1) / 2);
                            }
                            g.DrawString(gtSeat.sNames[iDataLength], fntL, brushCG, iPos, j1);	// 名前出力
                        }
                    }
                }
            }
            brushG.Dispose();
            brushCG.Dispose();

            // The watermark appears only when not in preview mode and the layout is unregistered,
            // i.e. on printed pages.
            if ((aiMode != 1) && (!gtSeat.bRegisted))
            {
                Font fntSt;
                Color clrStatic;
                SolidBrush brushStatic;

                iScalar = aiXdot / 2 / 3;
                // The watermark color is the inverse of the background with alpha 192, since
                // GetCompColor keeps the alpha.
                clrStatic = GetCompColor(Color.FromArgb(192, (int)gtSeat.clBgColor.R, (int)gtSeat.clBgColor.G, (int)gtSeat.clBgColor.B));
                brushStatic = new SolidBrush(clrStatic);
                fntSt = new Font(Control.DefaultFont.FontFamily, iScalar, Control.DefaultFont.Style, GraphicsUnit.Pixel); // フォント取得
                g.DrawString("試 用 中", fntSt, brushStatic, iTableSpace[0], iTableSpace[1], stringf);
                fntSt.Dispose();
                brushStatic.Dispose();
            }
            fnt.Dispose();
            fntL.Dispose();
            stringf.Dispose();

            g.Dispose();



        }

        /// <summary>
        /// The size is pinned to 9, and only fixed-pitch fonts are offered; DrawSeat uses just the
        /// chosen family and style.
        /// </summary>
        private void BtnFont_Click(object sender, EventArgs e)
        {
            // フォント選択

            FontDialog fd5 = new FontDialog();

            fd5.Font = TxtFontName.Font;		// 前回選択フォントを出力
            fd5.Color = Color.Black;			// プロパティ初期値：黒
            fd5.MaxSize = 9;			// プロパティ初期値：モニター解像度
            fd5.MinSize = 9;			// プロパティ初期値：0
            fd5.FontMustExist = true;			// プロパティ初期値：無し
            fd5.ShowColor = false;			// プロパティ初期値：無し
            fd5.ShowEffects = false;			// プロパティ初期値：True
            fd5.ShowHelp = true;			// プロパティ初期値：無し
            fd5.ShowApply = true;
            fd5.ScriptsOnly = true;		// プロパティ初期値：無し
            fd5.FixedPitchOnly = true;		// プロパティ初期値：無し
            fd5.AllowVerticalFonts = false;	// プロパティ初期値：True

            if (fd5.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // フォント記録
                TxtFontName.Font = fd5.Font;
                // ShowColor is off, so fd5.Color stays at the black preset.
                TxtFontName.ForeColor = fd5.Color;
                TxtFontName.Text = fd5.Font.Name.ToString();

                // 描画
                DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
                pictSeatOrder.Invalidate();

            }
            fd5.Dispose();
        }


        /// <summary>
        /// Head-table color. The dialog result is ignored; on Cancel the dialog's Color keeps the
        /// preset current value, so the color is unchanged. All color buttons below follow this
        /// pattern.
        /// </summary>
        private void BtnColorLead_Click(object sender, EventArgs e)
        {
            //デフォルトのカラーを設定
            this.colorDialog1.Color = gtSeat.clLeadColor;

            //色の選択操作
            this.colorDialog1.ShowDialog();

            //選択された色を記録
            gtSeat.clLeadColor = this.colorDialog1.Color;

            // ボタン背景と文字色更新
            BtnColorLead.BackColor = gtSeat.clLeadColor;
            BtnColorLead.ForeColor = GetCompColor(gtSeat.clLeadColor);

            // 描画
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();

        }

        /// <summary>
        /// Background color, used to fill the whole canvas and to derive the watermark color.
        /// </summary>
        private void BtnColorBack_Click(object sender, EventArgs e)
        {
            //デフォルトのカラーを設定
            this.colorDialog1.Color = gtSeat.clBgColor;

            //色の選択操作
            this.colorDialog1.ShowDialog();

            //選択された色を記録
            gtSeat.clBgColor = this.colorDialog1.Color;

            // ボタン背景と文字色更新
            BtnColorBack.BackColor = gtSeat.clBgColor;
            BtnColorBack.ForeColor = GetCompColor(gtSeat.clBgColor);

            // 描画
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();

        }

        /// <summary>
        /// Guest table color, used to fill every guest table rectangle and, inverted, for the
        /// selection star.
        /// </summary>
        private void BtnColorGuest_Click(object sender, EventArgs e)
        {
            //デフォルトのカラーを設定
            this.colorDialog1.Color = gtSeat.clGuestColor;

            //色の選択操作
            this.colorDialog1.ShowDialog();

            //選択された色を記録
            gtSeat.clGuestColor = this.colorDialog1.Color;

            // ボタン背景と文字色更新
            BtnColorGuest.BackColor = gtSeat.clGuestColor;
            BtnColorGuest.ForeColor = GetCompColor(gtSeat.clGuestColor);

            // 描画
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();

        }

        /// <summary>
        /// Date text color.
        /// </summary>
        private void BtnColorDate_Click(object sender, EventArgs e)
        {
            //デフォルトのカラーを設定
            this.colorDialog1.Color = gtSeat.clDateColor;

            //色の選択操作
            this.colorDialog1.ShowDialog();

            //選択された色を記録
            gtSeat.clDateColor = this.colorDialog1.Color;

            // ボタン背景と文字色更新
            BtnColorDate.BackColor = gtSeat.clDateColor;
            BtnColorDate.ForeColor = GetCompColor(gtSeat.clDateColor);

            // 描画
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();
        }

        /// <summary>
        /// Venue text color.
        /// </summary>
        private void BtnColorPlace_Click(object sender, EventArgs e)
        {
            //デフォルトのカラーを設定
            this.colorDialog1.Color = gtSeat.clPlaceColor;

            //色の選択操作
            this.colorDialog1.ShowDialog();

            //選択された色を記録
            gtSeat.clPlaceColor = this.colorDialog1.Color;

            // ボタン背景と文字色更新
            BtnColorPlace.BackColor = gtSeat.clPlaceColor;
            BtnColorPlace.ForeColor = GetCompColor(gtSeat.clPlaceColor);

            // 描画
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();
        }

        /// <summary>
        /// Table name text color.
        /// </summary>
        private void BtnColorSeatName_Click(object sender, EventArgs e)
        {
            //デフォルトのカラーを設定
            this.colorDialog1.Color = gtSeat.clSeatNameColor;

            //色の選択操作
            this.colorDialog1.ShowDialog();

            //選択された色を記録
            gtSeat.clSeatNameColor = this.colorDialog1.Color;

            // ボタン背景と文字色更新
            BtnColorSeatName.BackColor = gtSeat.clSeatNameColor;
            BtnColorSeatName.ForeColor = GetCompColor(gtSeat.clSeatNameColor);

            // 描画
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();
        }

        /// <summary>
        /// Color of the couple's names and their 新郎/新婦 labels.
        /// </summary>
        private void BtnColorBrideName_Click(object sender, EventArgs e)
        {
            //デフォルトのカラーを設定
            this.colorDialog1.Color = gtSeat.clBrideNameColor;

            //色の選択操作
            this.colorDialog1.ShowDialog();

            //選択された色を記録
            gtSeat.clBrideNameColor = this.colorDialog1.Color;

            // ボタン背景と文字色更新
            BtnColorBrideName.BackColor = gtSeat.clBrideNameColor;
            BtnColorBrideName.ForeColor = GetCompColor(gtSeat.clBrideNameColor);

            // 描画
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();
        }

        /// <summary>
        /// Guest name text color.
        /// </summary>
        private void BtnColorGuestChar_Click(object sender, EventArgs e)
        {
            //デフォルトのカラーを設定
            this.colorDialog1.Color = gtSeat.clGuestCharColor;

            //色の選択操作
            this.colorDialog1.ShowDialog();

            //選択された色を記録
            gtSeat.clGuestCharColor = this.colorDialog1.Color;

            // ボタン背景と文字色更新
            BtnColorGuestChar.BackColor = gtSeat.clGuestCharColor;
            BtnColorGuestChar.ForeColor = GetCompColor(gtSeat.clGuestCharColor);

            // 描画
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();
        }

        /// <summary>
        /// Color of the family name lines and the title.
        /// </summary>
        private void BtnColorTitle_Click(object sender, EventArgs e)
        {
            //デフォルトのカラーを設定
            this.colorDialog1.Color = gtSeat.clTitleColor;

            //色の選択操作
            this.colorDialog1.ShowDialog();

            //選択された色を記録
            gtSeat.clTitleColor = this.colorDialog1.Color;

            // ボタン背景と文字色更新
            BtnColorTitle.BackColor = gtSeat.clTitleColor;
            BtnColorTitle.ForeColor = GetCompColor(gtSeat.clTitleColor);

            // 描画
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();
        }

        /// <summary>
        /// 色の反対を返す関数
        /// </summary>
        /// <param name="acColor"></param>
        /// <returns></returns>
        private Color GetCompColor(Color acColor)
        {
            // Inverts each color channel and keeps alpha; e.g. (255, 200, 0) becomes (0, 55, 255).
            return(Color.FromArgb((int)(acColor.A), acColor.R ^ 255, acColor.G ^ 255, acColor.B ^ 255));
    }

        /// <summary>
        /// SetCmb adds or removes rows, unassigning guests at removed rows before the redraw; both
        /// lists then select their first item.
        /// </summary>
        private void CmbHeight_SelectionChangeCommited(object sender, EventArgs e)
        {
            SetCmb();
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();

            RefreshListIndex();
        }

        /// <summary>
        /// Old and new counts of every line are equal after each SetCmb call, so this mostly
        /// updates the column count shown for the chosen line.
        /// </summary>
        private void CmbSelectLine_SelectionChangeCommited(object sender, EventArgs e)
        {
            SetCmb();
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();

            RefreshListIndex();
        }

        private void CmbWidthTableNum_SelectionChangeCommited(object sender, EventArgs e)
        {
            int iCmbY = CmbSelectLine.SelectedIndex;
            int iCmbX = CmbWidthTableNum.SelectedIndex;
            // The item value is the column count (index + 1); storing it before SetCmb lets SetCmb
            // see the difference from iColsTableOldNum and empty dropped columns.
            gtSeat.iColsTableNum[iCmbY] = (int)CmbWidthTableNum.Items[iCmbX];

            SetCmb();
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();

            RefreshListIndex();
        }

        /// <summary>
        /// コンボボックスの列数を変更した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbTableRow_SelectionChangeCommited(object sender, EventArgs e)
        {
            int j;

            // Rebuilds the column picker for the new row and keeps the column index when it
            // exists. Example: index 3 selected and the new row has 2 columns, so index 1 is
            // selected.
            int itemp = CmbTableCol.SelectedIndex;
            CmbTableCol.Items.Clear();
            for (j = 0; j < gtSeat.iColsTableNum[CmbTableRow.SelectedIndex]; j++)
            {
                CmbTableCol.Items.Add((object)(j + 1));
            }
            if (itemp < gtSeat.iColsTableNum[CmbTableRow.SelectedIndex])
                CmbTableCol.SelectedIndex = itemp;
            else
                CmbTableCol.SelectedIndex = CmbTableCol.Items.Count - 1;

            // Shows the newly chosen table's guests and name; the redraw moves the star.
            ViewTableNames();
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();

            RefreshListIndex();
        }

        /// <summary>
        /// コンボボックスのテーブルを変更したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbTableCol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ViewTableNames();
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();

            RefreshListIndex();
        }

        /// <summary>
        /// テーブル名を変更
        /// </summary>
        private void ViewTableNames()
        {
            // GetTableNo does not return 65535 for these coordinates, so the list is always
            // refreshed. Setting txtTableName.Text raises TextChanged when the text differs, and
            // that handler writes the same name back to the same table.
            int iCmbX = CmbTableCol.SelectedIndex;
            int iCmbY = CmbTableRow.SelectedIndex;
            int iTableID = iCmbX * gtSeat.iRowMaxNum*10 + iCmbY;
            int iTableNo = GetTableNo(iTableID);

            if (iTableNo != 65535)
            {
                //テーブルのリストボックスを更新
                this.listTable.Items.Clear();
                for (int j = 1; j < ((ArrayList)gtSeat.alTableGuest[iTableNo]).Count; j++)
                {
                    int k = (int)((ArrayList)gtSeat.alTableGuest[iTableNo])[j];
                    this.listTable.Items.Add(gtSeat.sNames[k]);
                }
            }

            this.txtTableName.Text = (string)gtSeat.alTableName[iTableNo];
        }

        private void BtnSet_Click(object sender, EventArgs e)
        {
            int i;
            int iCmbMin = gtSeat.iColsTableNum[CmbTableRow.SelectedIndex];
            int iCmbX = CmbTableCol.SelectedIndex;

            if (listAll.SelectedIndex != -1)
            {
                // listAll positions match alNoAllocGuest, so this is the guest number of the
                // highlighted name.
                int guestID = (int)gtSeat.alNoAllocGuest[listAll.SelectedIndex];

                //重複チェックを行う //"越境"の場合はテーブル数が減る
                CmbTableCol.Items.Clear();
                for (i = 0; i < iCmbMin; i++)
                {
                    CmbTableCol.Items.Add((object)(i + 1));
                }
                // Clearing Items resets SelectedIndex to −1, so this compares Count with 0 and the
                // else branch restores the saved column iCmbX before the guest is seated.
                if (CmbTableCol.Items.Count < CmbTableCol.SelectedIndex + 1)
                    CmbTableCol.SelectedIndex = CmbTableCol.Items.Count - 1;
                else
                    CmbTableCol.SelectedIndex = iCmbX;
                SetToTable(guestID, CmbTableCol.SelectedIndex, CmbTableRow.SelectedIndex);
            }

            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();
        }

        /// <summary>
        /// ★ClearFromTable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            int i;
            int iCmbMin = gtSeat.iColsTableNum[CmbTableRow.SelectedIndex];
            int iCmbX = CmbTableCol.SelectedIndex;

            if (listTable.SelectedIndex != -1)
            {
                int iCmbXfunc, iTableNo, iCmbYfunc;
                int iGuestNo;
                iCmbXfunc = CmbTableCol.SelectedIndex;
                iCmbYfunc = CmbTableRow.SelectedIndex;
                iTableNo = iCmbXfunc * gtSeat.iRowMaxNum*10 + iCmbYfunc;

                int iTableNo2 = GetTableNo(iTableNo);
                if (iTableNo2 != 65535)
                {
                    // listTable item k is list element k + 1; the + 1 skips the table ID.
                    iGuestNo = (int)((ArrayList)gtSeat.alTableGuest[iTableNo2])[listTable.SelectedIndex + 1];
                    //重複チェックを行う。
                    CmbTableCol.Items.Clear();
                    for (i = 0; i < iCmbMin; i++)
                    {
                        CmbTableCol.Items.Add((object)(i + 1));
                    }
                    // The saved column is restored in the same way as in BtnSet_Click.
                    if (CmbTableCol.Items.Count < CmbTableCol.SelectedIndex + 1)
                        CmbTableCol.SelectedIndex = CmbTableCol.Items.Count - 1;
                    else
                        CmbTableCol.SelectedIndex = iCmbX;
                    ClearFromTable(iGuestNo, CmbTableCol.SelectedIndex, CmbTableRow.SelectedIndex);
                }
            }
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();
        }



        /// <summary>
        /// 閉じるときのイベント。引数は無視
        /// </summary>
        /// <param name="sender">：誰が閉じたか（not使用）</param>
        /// <param name="e">：ｗ</param>
        private void FormSeatLayout_FormClosing(object sender, FormClosingEventArgs e)
        {
            //引数に渡す構造体を作成
            SetSeatIf();
        }

        /// <summary>
        /// 並び順を上に移動
        /// </summary>
        /// <param name="sender">:誰かが上ボタンを押す( not使用)</param>
        /// <param name="e">:ｗ</param>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            // With selection s ≥ 1, swaps list elements s and s + 1, which are the guests shown at
            // rows s − 1 and s. It then swaps the two list box items and moves the selection up
            // with its guest; e.g. s = 2 swaps elements 2 and 3.
            int iX, iY;
            int iTableID;
            int i;

            if (listTable.Items.Count != 0)
            {
                // Index 0 is already the first seat, so it cannot move up.
                if (listTable.SelectedIndex != 0)
                {
                    iX = CmbTableCol.SelectedIndex;
                    iY = CmbTableRow.SelectedIndex;
                    iTableID = iX * gtSeat.iRowMaxNum*10 + iY;
                    int iTableNo = GetTableNo(iTableID);

                    if (iTableNo != 65535)
                    {
                        // テーブル内でゲストIDを入れ替え
                        i = (int)((ArrayList)gtSeat.alTableGuest[iTableNo])[listTable.SelectedIndex];
                        ((ArrayList)gtSeat.alTableGuest[iTableNo])[listTable.SelectedIndex] = (int)((ArrayList)gtSeat.alTableGuest[iTableNo])[listTable.SelectedIndex + 1];
                        ((ArrayList)gtSeat.alTableGuest[iTableNo])[listTable.SelectedIndex + 1] = i;

                        //リストボックスを入れ替え
                        string stemp = (string)listTable.Items[listTable.SelectedIndex - 1];
                        listTable.Items[listTable.SelectedIndex - 1] = listTable.Items[listTable.SelectedIndex];
                        listTable.Items[listTable.SelectedIndex] = stemp;

                        listTable.SelectedIndex--;

                    }
                    DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
                    pictSeatOrder.Invalidate();
                }
            }

        }

        /// <summary>
        /// 並び順を下に移動
        /// </summary>
        /// <param name="sender">:誰かが下ボタンを押す( not使用)</param>
        /// <param name="e">:ｗ</param>
        private void BtnDown_Click(object sender, EventArgs e)
        {
            int iX, iY;
            int iTableID;
            int i;

            if (listTable.Items.Count != 0)
            {
                // Requires a guest below the selection; swaps list elements s + 1 and s + 2, which
                // are rows s and s + 1, then follows the guest down.
                if (listTable.Items.Count > listTable.SelectedIndex + 1)
                {
                    iX = CmbTableCol.SelectedIndex;
                    iY = CmbTableRow.SelectedIndex;
                    iTableID = iX * gtSeat.iRowMaxNum*10 + iY;
                    int iTableNo = GetTableNo(iTableID);

                    if (iTableNo != 65535)
                    {
                        // テーブル内でゲストIDを入れ替え
                        i = (int)((ArrayList)gtSeat.alTableGuest[iTableNo])[listTable.SelectedIndex + 2];
                        ((ArrayList)gtSeat.alTableGuest[iTableNo])[listTable.SelectedIndex + 2] = (int)((ArrayList)gtSeat.alTableGuest[iTableNo])[listTable.SelectedIndex + 1];
                        ((ArrayList)gtSeat.alTableGuest[iTableNo])[listTable.SelectedIndex + 1] = i;
                        //ゲストリストボックスを入れ替え
                        string stemp = (string)listTable.Items[listTable.SelectedIndex + 1];
                        listTable.Items[listTable.SelectedIndex + 1] = listTable.Items[listTable.SelectedIndex];
                        listTable.Items[listTable.SelectedIndex] = stemp;

                        listTable.SelectedIndex++;
                    }
                }
            }
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();
        }

        /// <summary>
        /// トラックバーの値が変更された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarNames_ValueChanged(object sender, EventArgs e)
        {

            // The new value takes effect through the name-row step in DrawSeat and is saved as
            // uiTableWidth.
            gtSeat.iTableWidth = trackBarNames.Value;
            DrawSeat(pictSeatOrder.Image, gtSeat.iBmpDotSize[0], gtSeat.iBmpDotSize[1], 1);
            pictSeatOrder.Invalidate();

        }

        private void txtTableName_TextChanged(object sender, EventArgs e)
        {
            int iX = CmbTableCol.SelectedIndex;
            int iY = CmbTableRow.SelectedIndex;
            int iTableID = iX * gtSeat.iRowMaxNum*10 + iY;
            int iTableNo = GetTableNo(iTableID);

            // Stored by list position, which GetTableNo guarantees exists in alTableName;
            // SetSeatIf pairs the name with the table ID when saving.
            gtSeat.alTableName[iTableNo] = this.txtTableName.Text;
        }

        /// <summary>
        /// 席レイアウトデータの記録付属情報
        /// </summary>
        public class CLASS_SEAT_LAYOUT_IF
        {
            /// <summary>
            /// All nine colors are ARGB values packed by Color.ToArgb and cast to uint.
            /// </summary>
            public uint uiBgColor;
            public uint uiLeadColor;
            public uint uiGuestColor;
            public uint uiDateColor;
            public uint uiPlaceColor;
            public uint uiSeatNameColor;
            public uint uiBrideNameColor;
            public uint uiGuestCharColor;
            public uint uiTitleColor;
            /// <summary>
            /// [guest, 0] is the table ID (column × 100 + row) and [guest, 1] the zero-based seat
            /// position; 65535 marks unassigned. It needs a row for every guest in the data set.
            /// </summary>
            public int[,] iGuestTableNo;
            /// <summary>
            /// Must be non-null; loading reads its family name.
            /// </summary>
            public Font fnt;
            /// <summary>
            /// Clamped to 1..10 on load.
            /// </summary>
            public uint uiTableRowsNum;
            /// <summary>
            /// One column count per active row, each clamped to 1..10 on load; it needs at least as
            /// many entries as the clamped row count.
            /// </summary>
            public uint[] uiTableColsNum;
            /// <summary>
            /// Track bar position; values above 4 are clamped to 4 on load.
            /// </summary>
            public uint uiTableWidth;
            /// <summary>
            /// When false, printed pages carry the trial watermark.
            /// </summary>
            public bool bRegisted;
            /// <summary>
            /// Pairs of (table ID, name) as two-element ArrayLists; must be non-null because
            /// SetSeatIf clears it before refilling.
            /// </summary>
            public ArrayList alTableName;
        }

        /// <summary>
        /// 席レイアウト管理用構造体
        /// </summary>
        private struct TAG_SEAT_LAYOUT
        {
            /// <summary>
            /// gtSeat is a struct held in a field, so assignments such as gtSeat.iTableWidth = …
            /// change it in place; copying it to a local would detach later changes.
            /// </summary>
            public DataSetNames dsNames;
            public int iRowMaxNum;
            public int iColMaxNum;
            public string sPlace;
            public string[,] sBride;
            public DateTime dtDate;
            public Bitmap bmpData;
            /// <summary>
            /// Preview bitmap size in pixels, width then height.
            /// </summary>
            public int[] iBmpDotSize;
            public int[,] iTablePoint;
            public int iTableRowSpace;
            public Color clBgColor;
            public Color clLeadColor;
            public Color clGuestColor;
            public Color clDateColor;
            public Color clPlaceColor;
            public Color clSeatNameColor;
            public Color clBrideNameColor;
            public Color clGuestCharColor;
            public Color clTitleColor;
            /// <summary>
            /// Row and column counts as of the last SetCmb call; SetCmb compares them with the
            /// current counts to find added or removed tables.
            /// </summary>
            public int iRowsTableOldNum;
            public int iRowsTableNum;
            public int[] iColsTableOldNum;
            public int[] iColsTableNum;
            /// <summary>
            /// Guest numbers not seated at any table, kept in ascending order and parallel to
            /// listAll's items.
            /// </summary>
            public ArrayList alNoAllocGuest;
            /// <summary>
            /// One ArrayList per table: element 0 is the table ID, and the rest are guest numbers
            /// in seat order. Positions also index alTableName.
            /// </summary>
            public ArrayList alTableGuest;
            public string[] sNames;
            public int[] iSelectingSeat;
            /// <summary>
            /// Length of the longest display name, at least 1.
            /// </summary>
            public int iMaxNameLength;
            public int iMaxTableMembers;
            public ToolTip ToolTip1;
            /// <summary>
            /// Copy of the track bar value, 0..4.
            /// </summary>
            public int iTableWidth;
            public bool bRegisted;
            /// <summary>
            /// Table names indexed by position in alTableGuest; it starts with 100 blanks and grows
            /// by one blank with every new table list.
            /// </summary>
            public ArrayList alTableName;
        }
    }
}
