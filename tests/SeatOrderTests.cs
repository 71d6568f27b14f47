/*
 * xUnit tests that drive the real forms through reflection, reaching private fields and event
 * handlers by name. Modal dialogs are operated by Drive, which hooks Application.Idle and hands
 * each newly shown front form to the next scripted step. Each test works in its own temporary
 * directory, because the code under test reads and writes relative files such as SeatOrder.ini,
 * in.csv and 席次.csv. Parallel runs are disabled because the working directory and
 * Application.OpenForms are shared by the whole process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    public class SeatOrderTests : IDisposable
    {
        /// <summary>
        /// Sample chart with one record per line, keyed by the first field. The venue spans two
        /// lines. Guest lines end with a table id and a seat index. The last guest has neither and
        /// loads as 0xffff in both. Col,3,2 yields table rows of 3 and 2 tables.
        /// </summary>
        const string Csv = "Groom,山田,太郎\nBride,佐藤,花子\nDate,2027,5,1\nPlace,ホテル東京\n鳳凰の間\nRow,2\n"
            + "BgColor,4294967295\nTableColor,4278190335\nLeadColor,4294901760\nDateColor,4278255360\nPlaceColor,4278190080\n"
            + "SeatNameColor,4294967295\nNameColor,4278190080\nGuestColor,4286611584\nTitleColor,4278190080\nFont,DejaVu Sans\n"
            + "TableName,0,松\nTableName,101,竹\nCol,3,2\nTableWidth,2\n"
            + "Guest,鈴木,一郎,様,0,1\nGuest,高橋,二郎,様,0,0\nGuest,田中,三奈,様,101,0\nGuest,伊藤,純,様\n";

        /// <summary>
        /// Restored in Dispose so that later tests run from the original directory.
        /// </summary>
        readonly string gsOldDir = Environment.CurrentDirectory;
        /// <summary>
        /// The GUID suffix gives each test instance a fresh, empty directory.
        /// </summary>
        readonly string gsDir = Path.Combine(Path.GetTempPath(), "seatorder-" + Guid.NewGuid().ToString("N"));

        public SeatOrderTests()
        {
            Directory.CreateDirectory(gsDir);
            Environment.CurrentDirectory = gsDir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = gsOldDir;
            // The recursive delete removes every file the test wrote.
            Directory.Delete(gsDir, true);
        }

        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Get, Set and Call look the member up on the runtime type. A wrong or renamed name makes
        /// GetField or GetMethod return null, so the call fails with NullReferenceException.
        /// </summary>
        static object Get(object o, string name) { return o.GetType().GetField(name, All).GetValue(o); }

        static void Set(object o, string name, object value) { o.GetType().GetField(name, All).SetValue(o, value); }

        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, All).Invoke(o, args); }

        /// <summary>
        /// Invokes a Click handler directly with a null sender. No button is involved, so its
        /// Enabled or Visible state does not matter.
        /// </summary>
        static void Click(object form, string handler) { Call(form, handler, null, EventArgs.Empty); }

        /// <summary>
        /// Find with true searches nested containers as well. [0] throws if no control has that
        /// name.
        /// </summary>
        static T Ctl<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        static void Press(Form f, string name) { Ctl<Button>(f, name).PerformClick(); }

        /// <summary>
        /// Throws NullReferenceException if the front form has no AcceptButton.
        /// </summary>
        static void Accept(Form f) { ((Button)f.AcceptButton).PerformClick(); }

        /// <summary>
        /// start を実行し、前面に出た画面ごとに steps を順に1つずつ実行する（モーダル画面の操作用）
        /// </summary>
        static void Drive(Action start, params Action<Form>[] steps)
        {
            var lcSteps = new Queue<Action<Form>>(steps);
            Form lcLast = null;
            // Application.Idle also fires while a nested modal loop is idle, so steps can reach
            // dialogs that start opened and is still blocked on.
            EventHandler lcIdle = (s, e) =>
            {
                if (lcSteps.Count == 0 || Application.OpenForms.Count == 0) return;
                // The last entry of OpenForms is the most recently opened form that is still open,
                // and it is treated as the one in front.
                Form lcTop = Application.OpenForms[Application.OpenForms.Count - 1];
                // Each form appearance gets exactly one step, and only once it is visible. lcLast
                // stops later idle events from re-running a step on the same form. The same dialog
                // instance can still take a new step after another form has been in front.
                if (lcTop == lcLast || !lcTop.Visible) return;
                lcLast = lcTop;
                lcSteps.Dequeue()(lcTop);
            };
            Application.Idle += lcIdle;
            // start returns only after every dialog it opened has closed. The finally removes the
            // handler even if start throws, so it cannot fire during later tests.
            try { start(); }
            finally { Application.Idle -= lcIdle; }
            // Fails when a dialog that a step expected never appeared.
            Assert.Empty(lcSteps);
        }

        /// <summary>
        /// Loads the sample through the private LoadData, which returns true on success.
        /// </summary>
        FormMain Loaded()
        {
            File.WriteAllText("in.csv", Csv);
            var lcMain = new FormMain();
            Assert.True((bool)Call(lcMain, "LoadData", "in.csv"));
            return lcMain;
        }

        static FormSeatLayout.CLASS_SEAT_LAYOUT_IF SeatIf(FormMain f) { return (FormSeatLayout.CLASS_SEAT_LAYOUT_IF)Get(f, "gtSeatIf"); }

        static string State(FormMain f) { return ((Label)Get(f, "txtState")).Text; }

        [Fact]
        public void StartReadsTheLastFileNameFromTheIniFile()
        {
            // The file is written in the test directory, which is the working directory. After
            // Show, its FileName line must appear in gsDefaultFileName.
            File.WriteAllText("SeatOrder.ini", "FileName,/data/席次.csv\n");
            using (var lcMain = new FormMain())
            {
                lcMain.Show();
                Assert.Equal("/data/席次.csv", Get(lcMain, "gsDefaultFileName"));
                Assert.Equal("ユーザー登録", ((Button)Get(lcMain, "BtnRegist")).Text);
            }
        }

        [Fact]
        public void InitialSettingRequiresTheFourNamesAndFillsTheMainWindow()
        {
            var lcMain = new FormMain();
            Drive(() => Click(lcMain, "BtnInitialSetting_Click"),
                f =>
                {
                    var lcInit = (FormInitSetting)f;
                    lcInit.txtManFamilyName.Text = "山田";
                    lcInit.txtManFirstName.Text = "太郎";
                    lcInit.txtWomanFamilyName.Text = "佐藤";
                    // A spaces-only given name makes the OK handler warn. The next front form is
                    // therefore the warning, and the third step finds the same FormInitSetting
                    // again.
                    lcInit.txtWomanFirstName.Text = " ";
                    Press(f, "BtnOK");
                },
                f => { Assert.False(f is FormInitSetting); Accept(f); },
                f =>
                {
                    var lcInit = (FormInitSetting)f;
                    lcInit.txtWomanFirstName.Text = "花子";
                    lcInit.dateTimePicker1.Value = new DateTime(2027, 5, 1);
                    // Blank lines and surrounding spaces in the venue are expected to be dropped,
                    // leaving two lines joined with Environment.NewLine.
                    lcInit.txtPlaceName.Text = "ホテル東京\n\n 鳳凰の間 \n";
                    Press(f, "BtnOK");
                });
            var lcNames = (string[,])Get(lcMain, "gsLeadName");
            Assert.Equal(new[] { "山田", "太郎", "佐藤", "花子" }, lcNames.Cast<string>());
            Assert.Equal(new DateTime(2027, 5, 1), Get(lcMain, "gdtDate"));
            Assert.Equal("ホテル東京" + Environment.NewLine + "鳳凰の間", Get(lcMain, "gsPlace"));
            // A single & in Label text is a mnemonic prefix, so && displays one ampersand.
            Assert.Equal("山田家 && 佐藤家", State(lcMain));
            Assert.True(((Button)Get(lcMain, "BtnSeatLayout")).Enabled);

            // 2回目は今の設定を表示し、キャンセルでは何も変わらない
            Drive(() => Click(lcMain, "BtnInitialSetting_Click"),
                f =>
                {
                    var lcInit = (FormInitSetting)f;
                    Assert.Equal("花子", lcInit.txtWomanFirstName.Text);
                    Assert.Equal(new DateTime(2027, 5, 1), lcInit.dateTimePicker1.Value.Date);
                    lcInit.txtManFamilyName.Text = "";
                    Press(f, "BtnCancel");
                });
            // The array read before the second dialog still holds the groom's family name, showing
            // that the cancelled edit was not copied back.
            Assert.Equal("山田", lcNames[0, 0]);
            lcMain.Dispose();
        }

        [Fact]
        public void GuestRegistrationEditsAndAddsGuestsOfTheMainDataSet()
        {
            var lcMain = new FormMain();
            // This is the same object FormMain passes to FormNames, so rows added here appear in
            // the grid and its edits come back here.
            var lcNames = (DataSetNames)Get(lcMain, "dataSetNames1");
            lcNames.DataTableNames.AddDataTableNamesRow("鈴木", "一郎", "様");
            Drive(() => Click(lcMain, "BtnNames_Click"),
                f =>
                {
                    var lcGrid = Ctl<DataGridView>(f, "dataGridView1");
                    lcGrid[1, 0].Value = "一朗";
                    // Adding to the unbound grid inserts above the new-row placeholder, making
                    // this grid row 1. It is appended to the table on closing.
                    lcGrid.Rows.Add("田中", "三奈", "様");
                    Press(f, "BtnOK");
                });
            Assert.Equal(2, lcNames.Tables[0].Rows.Count);
            Assert.Equal(new object[] { "鈴木", "一朗", "様" }, lcNames.Tables[0].Rows[0].ItemArray);
            Assert.Equal(new object[] { "田中", "三奈", "様" }, lcNames.Tables[0].Rows[1].ItemArray);

            // 席レイアウトを開く前に保存しても、追加したゲストは未割り当てで書かれる
            Set(lcMain, "gsDataFileName", "out.csv");
            Click(lcMain, "BtnSaveRewrite_Click");
            // 65535 (0xffff) as both table id and seat index marks a guest who has no seat.
            Assert.Contains("Guest,田中,三奈,様,65535,65535", File.ReadAllLines("out.csv"));
            lcMain.Dispose();
        }

        [Fact]
        public void SeatLayoutHandsTheTableAndOrderBackToTheMainWindow()
        {
            var lcMain = Loaded();
            Drive(() => Click(lcMain, "BtnSeatLayout_Click"),
                f =>
                {
                    // 未割り当ては伊藤だけ。右上のテーブル（1行目の3列目）へ
                    Ctl<ComboBox>(f, "CmbTableCol").SelectedIndex = 2;
                    Ctl<ListBox>(f, "listAll").SelectedIndex = 0;
                    Press(f, "BtnSet");
                    Assert.Empty(Ctl<ListBox>(f, "listAll").Items);
                    Ctl<TextBox>(f, "txtTableName").Text = "梅";
                    Ctl<ComboBox>(f, "CmbTableCol").SelectedIndex = 0;
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // the handler is invoked directly to switch tables.
                    Call(f, "CmbTableCol_SelectionChangeCommitted", null, EventArgs.Empty);
                    Assert.Equal("松", Ctl<TextBox>(f, "txtTableName").Text);
                    var lcTable = Ctl<ListBox>(f, "listTable");
                    // The list is ordered by seat index. In the sample, 高橋 has index 0 and 鈴木
                    // index 1.
                    Assert.Equal(new[] { "高橋 二郎 様", "鈴木 一郎 様" }, lcTable.Items.Cast<string>());
                    lcTable.SelectedIndex = 1;
                    // Moving 鈴木 up swaps the two seat indexes. That is why galSeatIdx afterwards
                    // reads 0 for 鈴木 and 1 for 高橋.
                    Press(f, "BtnUp");
                    Press(f, "BtnBack");
                });
            // Both lists follow data-set row order. 伊藤, the fourth row, now sits at table 200, the
            // table chosen with CmbTableCol index 2, in seat 0.
            Assert.Equal(new[] { 0, 0, 101, 200 }, ((ArrayList)Get(lcMain, "galSeatId")).Cast<int>());
            Assert.Equal(new[] { 0, 1, 0, 0 }, ((ArrayList)Get(lcMain, "galSeatIdx")).Cast<int>());
            var lcTableNames = SeatIf(lcMain).alTableName.Cast<ArrayList>().ToDictionary(a => (int)a[0], a => (string)a[1]);
            Assert.Equal("松", lcTableNames[0]);
            Assert.Equal("竹", lcTableNames[101]);
            Assert.Equal("梅", lcTableNames[200]);
            lcMain.Dispose();
        }

        [Fact]
        public void PrintedPageCarriesTheTrialMarkAndThePreviewDoesNot()
        {
            var lcMain = Loaded();
            Image lcPage = null, lcPreview = null;
            Drive(() => Click(lcMain, "BtnSeatLayout_Click"),
                f =>
                {
                    // With a PreviewPrintController, the printed page is rendered into an image
                    // instead of being sent to a printer.
                    var lcController = new PreviewPrintController();
                    ((PrintDocument)Get(f, "printDocument1")).PrintController = lcController;
                    // Pressing button2 produces the page that the controller captures.
                    Press(f, "button2");
                    lcPage = lcController.GetPreviewPageInfo().Single().Image;
                    lcPreview = Ctl<PictureBox>(f, "pictSeatOrder").Image;
                    Press(f, "BtnBack");
                },
                Accept);
            // 白地の「試 用 中」は黒の透明度192で、灰色(63,63,63)になる。ほかの文字の縁にはまれにしか出ない
            Assert.True(MarkPixels(lcPage) > 5000);
            Assert.True(MarkPixels(lcPreview) < 500);
            lcMain.Dispose();
        }

        /// <summary>
        /// Counts only pixels that are exactly opaque (63,63,63). A shade even one step off is not
        /// counted.
        /// </summary>
        static int MarkPixels(Image aImage)
        {
            // Copying into a Bitmap allows GetPixel on whatever Image type the controller or
            // picture box produced.
            var lcBmp = new Bitmap(aImage);
            int liCount = 0;
            for (int y = 0; y < lcBmp.Height; y++)
                for (int x = 0; x < lcBmp.Width; x++)
                    if (lcBmp.GetPixel(x, y) == Color.FromArgb(255, 63, 63, 63)) liCount++;
            return liCount;
        }

        [Fact]
        public void SaveAndLoadKeepTheWholeChart()
        {
            var lcFirst = new FormMain();
            File.WriteAllText("in.csv", Csv);
            Set(lcFirst, "gsDefaultFileName", Path.Combine(gsDir, "in.csv"));
            // Accepting the dialog that the load handler opens loads the file named in
            // gsDefaultFileName.
            Drive(() => Click(lcFirst, "BtnLoad_Click"), Accept);
            Assert.Equal("山田家 && 佐藤家", State(lcFirst));
            // Saving as new writes 席次.csv into the test directory, and lcSecond then reads it
            // back.
            Drive(() => Click(lcFirst, "BtnSaveNew_Click"), Accept);

            var lcSecond = new FormMain();
            Assert.True((bool)Call(lcSecond, "LoadData", Path.Combine(gsDir, "席次.csv")));
            foreach (var lcForm in new[] { lcFirst, lcSecond })
            {
                Assert.Equal(new[] { "山田", "太郎", "佐藤", "花子" }, ((string[,])Get(lcForm, "gsLeadName")).Cast<string>());
                Assert.Equal(new DateTime(2027, 5, 1), Get(lcForm, "gdtDate"));
                Assert.Equal("ホテル東京" + Environment.NewLine + "鳳凰の間", Get(lcForm, "gsPlace"));
                var lcIf = SeatIf(lcForm);
                Assert.Equal(2u, lcIf.uiTableRowsNum);
                Assert.Equal(new uint[] { 3, 2 }, lcIf.uiTableColsNum);
                Assert.Equal(new uint[] { 4294967295, 4278190335, 4294901760, 4278255360, 4278190080, 4294967295, 4278190080, 4286611584, 4278190080 },
                    new[] { lcIf.uiBgColor, lcIf.uiGuestColor, lcIf.uiLeadColor, lcIf.uiDateColor, lcIf.uiPlaceColor, lcIf.uiSeatNameColor, lcIf.uiBrideNameColor, lcIf.uiGuestCharColor, lcIf.uiTitleColor });
                Assert.Equal(2u, lcIf.uiTableWidth);
                Assert.Equal(new[] { "0松", "101竹" }, lcIf.alTableName.Cast<ArrayList>().Select(a => a[0] + (string)a[1]));
                // Guests keep their file order. 伊藤, listed without a table, comes back as 0xffff
                // in both lists.
                Assert.Equal(new[] { 0, 0, 101, 0xffff }, ((ArrayList)Get(lcForm, "galSeatId")).Cast<int>());
                Assert.Equal(new[] { 1, 0, 0, 0xffff }, ((ArrayList)Get(lcForm, "galSeatIdx")).Cast<int>());
                Assert.Equal("伊藤 純 様", string.Join(" ", ((DataSetNames)Get(lcForm, "dataSetNames1")).Tables[0].Rows[3].ItemArray));
            }
            lcFirst.Dispose();
            lcSecond.Dispose();
        }

        [Fact]
        public void LoadRefusesAFileWithoutTheRequiredLinesAndAsksForMissingNames()
        {
            var lcMain = new FormMain();
            // Without its Row line the file is rejected. With blank bride names it still loads,
            // but incomplete.
            File.WriteAllText("broken.csv", Csv.Replace("Row,2\n", ""));
            File.WriteAllText("nameless.csv", Csv.Replace("Bride,佐藤,花子", "Bride,,"));
            Set(lcMain, "gsDefaultFileName", Path.Combine(gsDir, "broken.csv"));
            Drive(() => Click(lcMain, "BtnLoad_Click"), Accept);
            // A rejected file leaves saving disabled.
            Assert.Equal("ファイルが異常です", State(lcMain));
            Assert.False(((Button)Get(lcMain, "BtnSaveNew")).Enabled);

            Set(lcMain, "gsDefaultFileName", Path.Combine(gsDir, "nameless.csv"));
            Drive(() => Click(lcMain, "BtnLoad_Click"), Accept);
            // A file missing names loads but keeps the seat layout disabled until the initial
            // setting is done.
            Assert.Equal("初期設定を行ってください。", State(lcMain));
            Assert.False(((Button)Get(lcMain, "BtnSeatLayout")).Enabled);
            lcMain.Dispose();
        }

        [Fact]
        public void SeatLayoutClampsTooManyTablesAndTooWideSpacingAndDrawsBlankFamilyNamesFromAFile()
        {
            // 12 tables in a row and a spacing of 9 are out of range. Opening the seat-layout form
            // is expected to clamp them to 10 and 4, as checked below. The blank groom and bride
            // family names are expected to draw without error.
            File.WriteAllText("in.csv", Csv.Replace("Col,3,2", "Col,12,2").Replace("TableWidth,2", "TableWidth,9")
                .Replace("Groom,山田", "Groom,").Replace("Bride,佐藤", "Bride,"));
            var lcMain = new FormMain();
            Assert.True((bool)Call(lcMain, "LoadData", "in.csv"));
            Drive(() => Click(lcMain, "BtnSeatLayout_Click"), f => Press(f, "BtnBack"));
            Assert.Equal(new uint[] { 10, 2 }, SeatIf(lcMain).uiTableColsNum);
            Assert.Equal(4u, SeatIf(lcMain).uiTableWidth);
            lcMain.Dispose();
        }

        [Fact]
        public void CloseWritesTheIniFileAndOverwritesTheChartWhenAsked()
        {
            var lcMain = Loaded();
            string lcFile = Path.Combine(gsDir, "in.csv");
            Set(lcMain, "gsDataFileName", lcFile);
            Set(lcMain, "gsDefaultFileName", lcFile);
            Set(lcMain, "gsPlace", "迎賓館");
            lcMain.Show();
            // Closing raises a question dialog. Answering Yes should rewrite the ini file and
            // overwrite the chart file with the changed venue.
            Drive(lcMain.Close, f => f.DialogResult = DialogResult.Yes);
            Assert.Equal("FileName," + lcFile, File.ReadAllLines("SeatOrder.ini").Single());
            Assert.Contains("Place,迎賓館", File.ReadAllLines(lcFile));
        }

        [Fact]
        public void UserRegistrationRefusesEveryKey()
        {
            var lcMain = new FormMain();
            // Five forms come to the front in turn: FormRegist with an empty key, its warning,
            // FormRegist again with a key typed in, the error, and FormRegist once more to cancel.
            Drive(() => Click(lcMain, "button1_Click"),
                f => Press(f, "BtnOK"),
                f => { Assert.False(f is FormRegist); Accept(f); },
                f => { Ctl<TextBox>(f, "txtKey").Text = "ABCD-EFGH-1234"; Press(f, "BtnOK"); },
                f => { Assert.False(f is FormRegist); Accept(f); },
                f => Press(f, "BtnCancel"));
            // bRegisted stays false because FormRegist never returns OK.
            Assert.False(SeatIf(lcMain).bRegisted);
            Assert.Equal("ユーザー登録", ((Button)Get(lcMain, "BtnRegist")).Text);
            lcMain.Dispose();
        }

        [Fact]
        public void HelpPageIsWhereTheHelpButtonLooks()
        {
            // The help file is looked up next to the built assembly rather than in the temporary
            // directory. Dispose restores the original directory afterwards.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Assert.Contains("列席者登録", File.ReadAllText("help/help.html"));
        }
    }
}
