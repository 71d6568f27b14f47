/*
 * Main window of a seating-chart editor. It holds the couple's names, the ceremony date, the
 * venue, the guest list and the table layout in its fields, and moves them between a
 * comma-separated data file, the setting dialogs and the seat layout dialog. LoadData and SaveData
 * read and write that file line by line, with each line starting with a key word. Guest rows live
 * in the shared DataSetNames instance, while each guest's seat id and seat index sit in two lists
 * indexed like those rows. Before the layout dialog opens, BtnSeatLayout_Click copies those lists
 * into gtSeatIf and passes it by reference; when the dialog closes, the lists are rebuilt from it.
 * A small ini file remembers the last data file and the registered state between runs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;
namespace WindowsFormsApplication1
{
    public partial class FormMain : Form
    {
        private string[,] gsLeadName = new string[2, 2];                //新郎新婦の名前の配列([男女], [Family Firstの順])
        private string gsIniFileName = "SeatOrder.ini";                 //iniファイル名
        private string gsIniKeyDefaultFileName = "FileName";            //前回開いたファイル名　Key
        private string gsPlace = "";                                    //披露宴の会場名
        private string gsDataFileName = "";                             //今使っている席次データのファイル名　csvファイルであること
        private string gsDefaultFileName = "";                          //開くファイルダイアログで表示するファイル名
        private string gsKeyGroom = "Groom";
        private string gsKeyBride = "Bride";
        private string gsKeyDate = "Date";
        private string gsKeyPlace = "Place";
        private string gsKeyGuest = "Guest";
        private string gsKeyRow = "Row";
        private string gsKeyCol = "Col";
        private string gsKeyBgColor = "BgColor";                        //ファイル保存用文字列　背景色
        private string gsLeadColor = "LeadColor";
        private string gsKeyTableColor = "TableColor";
        private string gsKeyDateColor = "DateColor";
        private string gsKeyPlaceColor = "PlaceColor";
        private string gsKeySeatNameColor = "SeatNameColor";
        private string gsKeyBrideNameColor = "NameColor";
        private string gsKeyGuestCharColor = "GuestColor";
        private string gsKeyTitleColor = "TitleColor";
        private string gsKeyTableName = "TableName";
        private string gsKeyTableSize = "TableWidth";
        private string gsKeyFont = "Font";
        /// <summary>
        /// Parallel to the rows of dataSetNames1.Tables[0]: element i holds the seat id (galSeatId)
        /// and seat index (galSeatIdx) of guest row i, and 0xffff marks a guest with no seat yet.
        /// </summary>
        private ArrayList galSeatId = new ArrayList();
        private ArrayList galSeatIdx = new ArrayList();
        private DateTime gdtDate;                                       //挙式日
        /// <summary>
        /// Created anew each time the layout button is pressed and disposed after its modal dialog
        /// closes.
        /// </summary>
        private FormSeatLayout gfSeatLayout;
        /// <summary>
        /// Layout settings shared with FormSeatLayout: colors, font, row and column counts, table
        /// names, guest seat assignments and the registered flag; InitSeatIf fills the defaults,
        /// and LoadData overwrites whatever the file supplies.
        /// </summary>
        FormSeatLayout.CLASS_SEAT_LAYOUT_IF gtSeatIf = new FormSeatLayout.CLASS_SEAT_LAYOUT_IF();

      
        /// <summary>
        /// 初期化
        /// </summary>
        public FormMain()
        {

            InitializeComponent();

            // Names start as empty strings, not null, so the later != "" and Length checks work
            // before anything is loaded.
            gsLeadName[0, 0] = "";
            gsLeadName[0, 1] = "";
            gsLeadName[1, 0] = "";
            gsLeadName[1, 1] = "";

            // Layout and guest editing stay off until initial settings are accepted or a file
            // loads with all four names; the two save buttons start disabled in the designer.
            BtnSeatLayout.Enabled = false;
            BtnNames.Enabled = false;
            InitSeatIf();

        }
        /// <summary>
        /// csvファイルから新郎新婦の名前を読み取る
        /// </summary>
        /// <param name="acFileName">ｃｓｖファイル名</param>
        private bool LoadData(string acFileName)
        {
            // Returns true only when all six required keys were found with usable fields: Groom,
            // Bride, Date, Place, Row and Col. Optional keys keep whatever value gtSeatIf already
            // had when they are absent.
            string lcFileName = acFileName;
            string lcLine;
            string[] lcLineData;
            int liGuestCount = 0;
            bool lbReadPlace = false;
            var lcalRowAry = new ArrayList();
            // Encoding.Default matches the encoding SaveData writes with, so files round-trip
            // between the two.
            System.IO.StreamReader lcFile =
                    new System.IO.StreamReader(lcFileName, System.Text.Encoding.Default);
            // The guest table, both seat lists and the table names are emptied before reading, so
            // lines from a previously loaded file never mix with this one, even when this load
            // fails part way.
            dataSetNames1.Clear();
            // One flag per required key, in the order Groom, Bride, Date, Place, Row, Col.
            bool[] bReadEnd = new bool[6] { false, false, false, false, false, false };

            galSeatId.Clear();
            galSeatIdx.Clear();
            gtSeatIf.alTableName.Clear();
            //1行ずつ読み込む
            while (lcFile.Peek() >= 0)
            {
                //読み込んだデータに「,」を見つけて、配列化する
                lcLine = lcFile.ReadLine();
                //列の色
                if (lcLine.StartsWith(gsLeadColor))
                {
                    // Keys are matched with StartsWith, so a key that is a prefix of another must
                    // be tested after it: DateColor before Date, PlaceColor before Place,
                    // GuestColor before Guest. Reordering the branches would send color lines into
                    // the name or date parsers.
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        uint uiWork;
                        if (uint.TryParse(lcLineData[1], out uiWork))
                        {
                            gtSeatIf.uiLeadColor = uiWork;
                        }
                        else
                        {
                            // A color value that does not parse as an unsigned number falls back
                            // to uint.MaxValue; a line with no value field leaves the color
                            // unchanged.
                            gtSeatIf.uiLeadColor = uint.MaxValue;
                        }

                    }
                    // Any recognised key ends a multi-line venue name started by a Place line.
                    lbReadPlace = false;
                }
                //テーブルの色
                else if (lcLine.StartsWith(gsKeyTableColor))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        uint uiWork;
                        if (uint.TryParse(lcLineData[1], out uiWork))
                        {
                            gtSeatIf.uiGuestColor = uiWork;
                        }
                        else
                        {
                            gtSeatIf.uiGuestColor = uint.MaxValue;
                        }

                    }
                    lbReadPlace = false;
                }
                //日付の色
                else if (lcLine.StartsWith(gsKeyDateColor))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        uint uiWork;
                        if (uint.TryParse(lcLineData[1], out uiWork))
                        {
                            gtSeatIf.uiDateColor = uiWork;
                        }
                        else
                        {
                            gtSeatIf.uiDateColor = uint.MaxValue;
                        }

                    }
                    lbReadPlace = false;
                }
                //披露宴会場名の色           
                else if (lcLine.StartsWith(gsKeyPlaceColor))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        uint uiWork;
                        if (uint.TryParse(lcLineData[1], out uiWork))
                        {
                            gtSeatIf.uiPlaceColor = uiWork;
                        }
                        else
                        {
                            gtSeatIf.uiPlaceColor = uint.MaxValue;
                        }

                    }
                    lbReadPlace = false;
                }
                //席名の色
                else if (lcLine.StartsWith(gsKeySeatNameColor))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        uint uiWork;
                        if (uint.TryParse(lcLineData[1], out uiWork))
                        {
                            gtSeatIf.uiSeatNameColor = uiWork;
                        }
                        else
                        {
                            gtSeatIf.uiSeatNameColor = uint.MaxValue;
                        }

                    }
                    lbReadPlace = false;
                }
                //新郎新婦の色
                else if (lcLine.StartsWith(gsKeyBrideNameColor))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        uint uiWork;
                        if (uint.TryParse(lcLineData[1], out uiWork))
                        {
                            gtSeatIf.uiBrideNameColor = uiWork;
                        }
                        else
                        {
                            gtSeatIf.uiBrideNameColor = uint.MaxValue;
                        }

                    }
                }
                //ゲストの色
                else if (lcLine.StartsWith(gsKeyGuestCharColor))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        uint uiWork;
                        if (uint.TryParse(lcLineData[1], out uiWork))
                        {
                            gtSeatIf.uiGuestCharColor = uiWork;
                        }
                        else
                        {
                            gtSeatIf.uiGuestCharColor = uint.MaxValue;
                        }

                    }
                }
                //題名の色
                else if (lcLine.StartsWith(gsKeyTitleColor))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        uint uiWork;
                        if (uint.TryParse(lcLineData[1], out uiWork))
                        {
                            gtSeatIf.uiTitleColor = uiWork;
                        }
                        else
                        {
                            gtSeatIf.uiTitleColor = uint.MaxValue;
                        }

                    }
                }
                //新郎の名前
                else if (lcLine.StartsWith(gsKeyGroom))
                {
                    lcLineData = lcLine.Split(',');
                    // Needs the key plus family and first name; for example "Groom,Yamada,Taro"
                    // gives gsLeadName[0,0] = "Yamada" and gsLeadName[0,1] = "Taro".
                    if (lcLineData.Count() >= 3)
                    {
                        gsLeadName[0, 0] = lcLineData[1];
                        gsLeadName[0, 1] = lcLineData[2];
                        bReadEnd[0] = true;
                    }
                    lbReadPlace = false;
                }
                //新婦の名前
                else if (lcLine.StartsWith(gsKeyBride))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 3)
                    {
                        gsLeadName[1, 0] = lcLineData[1];
                        gsLeadName[1, 1] = lcLineData[2];
                        bReadEnd[1] = true;
                    }
                    lbReadPlace = false;
                }
                //挙式日
                else if (lcLine.StartsWith(gsKeyDate))
                {
                    // Everything after the first comma is handed to DateTime.Parse, which throws
                    // FormatException on text it cannot read; the exception is not caught here.
                    // Values shorter than four characters are ignored and leave the Date flag
                    // unset.
                    int liPos = lcLine.IndexOf(',');
                    string lcWork = lcLine.Substring(liPos + 1);
                    if (lcWork.Count() >= 4)
                    {
                        gdtDate = DateTime.Parse(lcWork);
                        bReadEnd[2] = true;
                    }
                    lbReadPlace = false;
                }
                //挙式会場
                else if (lcLine.StartsWith(gsKeyPlace))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        gsPlace = lcLineData[1];
                    }
                    // The Place flag is set even when the line has no value, so "Place" alone
                    // still counts as present.
                    bReadEnd[3] = true;
                    // Following lines that match no key are treated as further lines of the venue
                    // name; see the final else branch.
                    lbReadPlace = true;
                }
                //ゲストの名前
                else if (lcLine.StartsWith(gsKeyGuest))
                {
                    lcLineData = lcLine.Split(',');
                    // Fields 1 to 3 become a guest row. Fields 4 and 5, when present, are the seat
                    // id and seat index: "Guest,a,b,c,2,5" adds a row plus seat id 2 and index 5,
                    // while "Guest,a,b,c" adds the row with 0xffff for both.
                    if (lcLineData.Count() >= 4)
                    {
                        dataSetNames1.DataTableNames.AddDataTableNamesRow(lcLineData[1], lcLineData[2], lcLineData[3]);
                        if (lcLineData.Count() >= 6)
                        {
                            int liWork;
                            if (int.TryParse(lcLineData[4], out liWork))
                            {
                                galSeatId.Add(liWork);
                            }
                            else
                            {
                                // Keeps the two lists the same length as the guest table, so index
                                // i in each list still refers to row i.
                                galSeatId.Add(0xffff);
                            }
                            if (int.TryParse(lcLineData[5], out liWork))
                            {
                                galSeatIdx.Add(liWork);
                            }
                            else
                            {
                                galSeatIdx.Add(0xffff);
                            }

                        }
                        else
                        {
                            galSeatId.Add(0xffff);
                            galSeatIdx.Add(0xffff);

                        }

                        liGuestCount++;
                    }
                    lbReadPlace = false;    

                }
                //テーブルの行数
                else if (lcLine.StartsWith(gsKeyRow))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        // The flag is set before parsing, so a non-numeric row count still counts
                        // as read and becomes 1.
                        bReadEnd[4] = true;
                        int liWork;
                        if (int.TryParse(lcLineData[1], out liWork))
                        {
                            gtSeatIf.uiTableRowsNum = (uint)liWork;
                        }
                        else
                        {
                            gtSeatIf.uiTableRowsNum = 1;
                        }
                    }
                    lbReadPlace = false;
                }
                //テーブルの列数
                else if (lcLine.StartsWith(gsKeyCol))
                {
                    lcLineData = lcLine.Split(',');
                    // Every numeric field after the key becomes one row's column count, and
                    // non-numeric fields are skipped: "Col,3,x,4" collects [3,4]. The Col flag is
                    // set only if at least one field parsed.
                    for (int liIdx = 1; liIdx < lcLineData.Count(); liIdx++)
                    {
                        int liWork;
                        if (int.TryParse(lcLineData[liIdx], out liWork))
                        {
                            bReadEnd[5] = true;
                            lcalRowAry.Add((uint)liWork);
                        }
                    }
                    lbReadPlace = false;
                }
                //座席全体の背景色
                else if (lcLine.StartsWith(gsKeyBgColor))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        uint uiWork;
                        if (uint.TryParse(lcLineData[1], out uiWork))
                        {
                            gtSeatIf.uiBgColor = uiWork;
                        }
                        else
                        {
                            // Same value as uint.MaxValue, used when the background color field
                            // does not parse.
                            gtSeatIf.uiBgColor = 0xffffffff;
                        }

                    }
                    lbReadPlace = false;
                }
                //席次表に使うフォント名
                else if (lcLine.StartsWith(gsKeyFont))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        // Only the family name is stored in the file, so the font is always
                        // rebuilt at size 9.
                        gtSeatIf.fnt = new Font(lcLineData[1],9);
                    }
                    lbReadPlace = false;
                }
                //テーブル幅
                else if (lcLine.StartsWith(gsKeyTableSize))
                {
                    lcLineData = lcLine.Split(',');
                    if (lcLineData.Count() >= 2)
                    {
                        uint uiWork;
                        if (uint.TryParse(lcLineData[1], out uiWork))
                        {
                            gtSeatIf.uiTableWidth = uiWork;
                        }
                        else
                        {
                            gtSeatIf.uiTableWidth = 0;
                        }

                    }
                    lbReadPlace = false;
                }
                else if (lcLine.StartsWith(gsKeyTableName))
                {
                    lcLineData = lcLine.Split(',');
                    // "TableName,2,Head" appends a two-element list [2, "Head"] to alTableName; a
                    // non-numeric table number drops the line.
                    if (lcLineData.Count() >= 3)
                    {
                        int iTableNo;
                        if (int.TryParse(lcLineData[1], out iTableNo))
                        {
                            ArrayList lcalWork = new ArrayList();
                            lcalWork.Add(iTableNo);
                            lcalWork.Add(lcLineData[2]);
                            gtSeatIf.alTableName.Add(lcalWork);
                        }

                    }

                }
                //座席で会場名を読んでいるなら
                else if (lbReadPlace)
                {
                    // Rebuilds a venue name that SaveData wrote across several lines, joining the
                    // lines with Environment.NewLine.
                    gsPlace += Environment.NewLine + lcLine;
                }
            }
            //テーブルの列数
            if (lcalRowAry.Count > 0)
            {
                // The array is sized to the number of Col values read, which can differ from
                // uiTableRowsNum; SaveData later reads uiTableRowsNum entries from it.
                gtSeatIf.uiTableColsNum = new uint[lcalRowAry.Count];
                for (int liIdx = 0; liIdx < lcalRowAry.Count; liIdx++)
                {
                    gtSeatIf.uiTableColsNum[liIdx] = (uint)lcalRowAry[liIdx];
                }
            }
            else
            {
                // With no Col values, only the first entry of the array already held by gtSeatIf
                // is set to 1.
                gtSeatIf.uiTableColsNum[0] = 1;
            }
            lcFile.Dispose();
            bool lbWork = true;
            // Any missing required key makes the whole load report failure, although the values
            // that were read stay in the fields.
            for (int liIdx = 0; liIdx < bReadEnd.Count(); liIdx++)
            {
                if (!bReadEnd[liIdx])
                {
                    lbWork = false;
                }
            }
            return lbWork;
        }

        /// <summary>
        /// csvファイルに名前等を書き込む
        /// </summary>
        /// <param name="acFileName">ｃｓｖファイル名</param>
        private void SaveData(string acFileName)
        {
            // Writes every setting and then every guest in the key,value line format that LoadData
            // reads, overwriting the file (append is false). The Col line reads uiTableRowsNum
            // entries from uiTableColsNum, so that array must be at least that long.
            string lcFileName = acFileName;
            string lcString;
            int liWorkIdx;
            int liPos;
            uint liColIdx;
            System.IO.StreamWriter lcFile =
                    new System.IO.StreamWriter(lcFileName, false, System.Text.Encoding.Default);
            string lcFileNameOnly;
            lcString = gsKeyGroom + "," + gsLeadName[0, 0] + "," + gsLeadName[0, 1];
            lcFile.WriteLine(lcString);
            lcString = gsKeyBride + "," + gsLeadName[1, 0] + "," + gsLeadName[1, 1];
            lcFile.WriteLine(lcString);
            // Written as year, month and day separated by commas, for example "Date,2024,5,3";
            // LoadData hands everything after the first comma to DateTime.Parse.
            lcString = gsKeyDate + "," + gdtDate.Year.ToString() + "," + gdtDate.Month.ToString() + "," + gdtDate.Day.ToString();
            lcFile.WriteLine(lcString);
            // A multi-line venue name is written with its embedded newlines, so its later lines
            // appear in the file without a key and are joined back on load.
            lcString = gsKeyPlace + "," + gsPlace;
            lcFile.WriteLine(lcString);
            lcString = gsKeyRow + "," + gtSeatIf.uiTableRowsNum.ToString();
            lcFile.WriteLine(lcString);
            lcString = gsKeyBgColor + "," + gtSeatIf.uiBgColor.ToString();
            lcFile.WriteLine(lcString);
            lcString = gsKeyTableColor + "," + gtSeatIf.uiGuestColor.ToString();
            lcFile.WriteLine(lcString);

            // The BgColor line appears twice; on load the later copy overwrites the earlier one
            // with the same value.
            lcString = gsKeyBgColor + "," + gtSeatIf.uiBgColor.ToString();
            lcFile.WriteLine(lcString);

            lcString = gsLeadColor + "," + gtSeatIf.uiLeadColor.ToString();
            lcFile.WriteLine(lcString);

            lcString = gsKeyDateColor + "," + gtSeatIf.uiDateColor.ToString();
            lcFile.WriteLine(lcString);

            lcString = gsKeyPlaceColor + "," + gtSeatIf.uiPlaceColor.ToString();
            lcFile.WriteLine(lcString);

            lcString = gsKeySeatNameColor + "," + gtSeatIf.uiSeatNameColor.ToString();
            lcFile.WriteLine(lcString);

            lcString = gsKeyBrideNameColor + "," + gtSeatIf.uiBrideNameColor.ToString();
            lcFile.WriteLine(lcString);

            lcString = gsKeyGuestCharColor + "," + gtSeatIf.uiGuestCharColor.ToString();
            lcFile.WriteLine(lcString);

            lcString = gsKeyTitleColor + "," + gtSeatIf.uiTitleColor.ToString();
            lcFile.WriteLine(lcString);

            // Only the family name is written; the size is not stored.
            lcString = gsKeyFont + "," + gtSeatIf.fnt.FontFamily.Name.ToString();
            lcFile.WriteLine(lcString);

            for (int liIdx = 0; liIdx < gtSeatIf.alTableName.Count; liIdx++)
            {
                // Each entry is the two-element list built in LoadData: table number, then table
                // name.
                lcString = gsKeyTableName + "," + ((ArrayList)gtSeatIf.alTableName[liIdx])[0] + "," + ((ArrayList)gtSeatIf.alTableName[liIdx])[1];
                lcFile.WriteLine(lcString);
            }

            //テーブルの列数
            lcString = gsKeyCol;
            // With 3 rows and columns [3,3,3], this produces "Col,3,3,3".
            for (liColIdx = 0; liColIdx < gtSeatIf.uiTableRowsNum; liColIdx++)
            {
                lcString += "," + gtSeatIf.uiTableColsNum[liColIdx].ToString();
            }
            lcFile.WriteLine(lcString);
            //テーブル幅
            lcString = gsKeyTableSize + "," + gtSeatIf.uiTableWidth.ToString();
            lcFile.WriteLine(lcString);
            //ゲストの名前
            for (liWorkIdx = 0; liWorkIdx < dataSetNames1.Tables[0].Rows.Count; liWorkIdx++)
            {
                //卓名や座席名がnullだとしてもスルー
                lcString = gsKeyGuest + ",";
                // Writes the first three columns of each guest row; a DBNull cell becomes an empty
                // field, so the row keeps its position count.
                for (liPos = 0; liPos < 3; liPos++)
                {
                    if (dataSetNames1.Tables[0].Rows[liWorkIdx][liPos] != DBNull.Value)
                    {
                        lcString += dataSetNames1.Tables[0].Rows[liWorkIdx][liPos];
                    }
                    lcString += ",";
                }
                //席レイアウト画面を開く前に追加されたゲストは未割り当て
                lcString += (liWorkIdx < galSeatId.Count ? galSeatId[liWorkIdx] : 0xffff).ToString();
                // Rows beyond the length of the seat lists write 0xffff, which appears as 65535 in
                // the file; LoadData reads it back as the same marker.
                lcString += ",";
                lcString += (liWorkIdx < galSeatIdx.Count ? galSeatIdx[liWorkIdx] : 0xffff).ToString();
                lcFile.WriteLine(lcString);
            }
            lcFile.Close();

            lcFileNameOnly = Path.GetFileName(acFileName);
            // The window title shows the saved file's name without its folder.
            this.Text = "簡単席次表[" + lcFileNameOnly + "]";


        }
        /// <summary>
        /// csvファイルに名前等を新規で作成し、書き込む
        /// </summary>
        private void SaveDataNew()
        {
            // Shows a save dialog that starts in the folder of the last used file if that file
            // still exists. On OK, that path becomes both the current data file and the default
            // file, then the data is saved. On cancel, nothing is written.
            SaveFileDialog lcSaveFileDialog1 = new SaveFileDialog();
            string lcInitDir;
            if (File.Exists(gsDefaultFileName))
            {
                lcInitDir = Path.GetDirectoryName(gsDefaultFileName);
            }
            else
            {
                lcInitDir = "";
            }
            string lcInitFileName = "席次";
            lcSaveFileDialog1.FileName = lcInitFileName;

            lcSaveFileDialog1.InitialDirectory = lcInitDir;
            lcSaveFileDialog1.Filter = "席次ファイル(*.csv)|*.csv;|すべてのファイル(*.*)|*.*";
            lcSaveFileDialog1.FilterIndex = 1;
            lcSaveFileDialog1.Title = "保存ファイルを指定してください";
            lcSaveFileDialog1.RestoreDirectory = true;

            //ダイアログを表示する
            if (lcSaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Setting gsDataFileName here makes later overwrite saves go straight to this file
                // without asking again.
                gsDataFileName = lcSaveFileDialog1.FileName;
                gsDefaultFileName = lcSaveFileDialog1.FileName;
                SaveData(lcSaveFileDialog1.FileName);
            }
            lcSaveFileDialog1.Dispose();
        }
        /// <summary>
        /// 構造体の初期化
        /// </summary>
        private void InitSeatIf()
        {
            // Default layout: background 0xffffffff, most text and table colors 0xff000000, the
            // control default font, three rows of three columns, table width 0, not registered, no
            // table names and no seat assignments.
            gtSeatIf.uiBgColor = 0xffffffff;
            gtSeatIf.uiLeadColor = 0xff000000;
            gtSeatIf.uiGuestColor = 0xff000000;
            gtSeatIf.uiDateColor = 0xff000000;
            gtSeatIf.uiPlaceColor = 0xff000000;
            // The seat name color alone starts at uint.MaxValue, the same value LoadData uses when
            // a color field fails to parse.
            gtSeatIf.uiSeatNameColor = uint.MaxValue;
            gtSeatIf.uiBrideNameColor = 0xff000000;
            gtSeatIf.uiGuestCharColor = 0xff000000;
            gtSeatIf.uiTitleColor = 0xff000000;
            // Zero guests by two columns: seat id and seat index.
            gtSeatIf.iGuestTableNo = new int[0, 2];
            gtSeatIf.fnt = Control.DefaultFont;
            gtSeatIf.uiTableRowsNum = 3;
            // The array is sized from uiTableRowsNum so SaveData's Col loop stays within bounds.
            gtSeatIf.uiTableColsNum = new uint[gtSeatIf.uiTableRowsNum];
            gtSeatIf.uiTableColsNum[0] = 3;
            gtSeatIf.uiTableColsNum[1] = 3;
            gtSeatIf.uiTableColsNum[2] = 3;
            gtSeatIf.uiTableWidth = 0;
            gtSeatIf.bRegisted = false;
            gtSeatIf.alTableName = new ArrayList();
        }

        /// <summary>
        /// 席次レイアウト画面を開く
        /// </summary>
        private void BtnSeatLayout_Click(object sender, EventArgs e)
        {
            //galSeatIdの配列数が、名簿データの行（名簿データは非同期的にリネーム可能）数より小さいとき
            //新たにデータを追加する。
            if (dataSetNames1.Tables[0].Rows.Count > 0 && galSeatId.Count < dataSetNames1.Tables[0].Rows.Count)
            {
                // Guests added in the name dialog since the last load or layout session have no
                // seat entries yet; padding with 0xffff keeps both lists as long as the guest
                // table. The lists only grow here, so removing rows elsewhere does not shorten
                // them.
                for (int liIdx = galSeatId.Count; liIdx < dataSetNames1.Tables[0].Rows.Count; liIdx++)
                {
                    galSeatId.Add(0xffff);
                    galSeatIdx.Add(0xffff);
                }
            }
            // Copies the lists into an n×2 array, with column 0 the seat id and column 1 the seat
            // index, for the layout dialog to read and change.
            gtSeatIf.iGuestTableNo = new int[galSeatId.Count, 2];
            for (int liIdx = 0; liIdx < galSeatId.Count; liIdx++)
            {
                gtSeatIf.iGuestTableNo[liIdx, 0] = (int)galSeatId[liIdx];
                gtSeatIf.iGuestTableNo[liIdx, 1] = (int)galSeatIdx[liIdx];
            }
            // gtSeatIf goes by reference, and the guest data set is the same instance this form
            // holds, so changes made in the dialog are seen here once it closes.
            gfSeatLayout = new FormSeatLayout(ref gtSeatIf, dataSetNames1, gsLeadName, gsPlace, gdtDate);

            gfSeatLayout.ShowDialog();
            // Rebuilt from the dialog's copy whether the dialog was confirmed or not.
            galSeatId.Clear();
            galSeatIdx.Clear();
            // Length counts every element of the 2D array, so halving it gives the row count: 5
            // guests make a 5×2 array, Length 10 and 5 rows.
            int liCount = gtSeatIf.iGuestTableNo.Length / 2;
            for (int liIdx = 0; liIdx < liCount; liIdx++)
            {
                galSeatId.Add(gtSeatIf.iGuestTableNo[liIdx, 0]);
                galSeatIdx.Add(gtSeatIf.iGuestTableNo[liIdx, 1]);
            }

            gfSeatLayout.Dispose();
            
        }
        /// <summary>
        /// 名前の初期設定画面を開く
        /// </summary>
        private void BtnInitialSetting_Click(object sender, EventArgs e)
        {
            FormInitSetting lcNameSetting;
            // An empty groom family name means nothing has been set yet, so the dialog opens
            // blank; otherwise it is pre-filled with the current names, date and venue.
            if (gsLeadName[0, 0] != "")
            {
                lcNameSetting = new FormInitSetting(gsLeadName, gdtDate, gsPlace);
            }
            else
            {
                lcNameSetting = new FormInitSetting();
            }
            lcNameSetting.ShowDialog();
            if (lcNameSetting.DialogResult == DialogResult.OK)
            {
                // Names are trimmed before they are stored; a name containing a comma would split
                // into extra fields in the saved file.
                gsLeadName[0, 0] = lcNameSetting.txtManFamilyName.Text.Trim();
                gsLeadName[0, 1] = lcNameSetting.txtManFirstName.Text.Trim();
                gsLeadName[1, 0] = lcNameSetting.txtWomanFamilyName.Text.Trim();
                gsLeadName[1, 1] = lcNameSetting.txtWomanFirstName.Text.Trim();
                // The date is parsed back from the picker's displayed text.
                gdtDate = DateTime.Parse(lcNameSetting.dateTimePicker1.Text);
                string lcWork = lcNameSetting.txtPlaceName.Text;
                gsPlace = "";
                // Each venue line is trimmed and blank lines are dropped, then the rest are joined
                // with Environment.NewLine: "  Hall A \r\n\r\n 2F" becomes "Hall A\r\n2F".
                StringReader lcSR = new StringReader(lcWork);
                string lcStringLine;
                int liLineNo = 0;
                while ((lcStringLine = lcSR.ReadLine()) != null)
                {
                    lcStringLine = lcStringLine.Trim();
                    if ((lcStringLine != Environment.NewLine) && (lcStringLine.Length != 0))
                    {
                        if (liLineNo != 0)
                        {
                            gsPlace += Environment.NewLine;

                        }
                        gsPlace += lcStringLine;
                        liLineNo++;
                    }
                }
                // Accepting the settings is enough to unlock editing and saving, even with no file
                // loaded yet.
                BtnSeatLayout.Enabled = true;
                BtnNames.Enabled = true;
                BtnSaveNew.Enabled = true;
                BtnSaveRewrite.Enabled = true;
                // A Label treats a single & as a mnemonic marker, so "&&" shows as one "&" between
                // the two family names.
                txtState.Text = gsLeadName[0, 0] + "家 && " + gsLeadName[1, 0] + "家";
            }
            lcNameSetting.Dispose();
        }
        /// <summary>
        /// ゲストの名前登録を行う画面を開く
        /// </summary>
        private void BtnNames_Click(object sender, EventArgs e)
        {
            // The dialog gets the same DataSetNames instance, and its result is ignored, so any
            // edits it makes to the guest rows reach this form through that shared object.
            FormNames lcFormNames = new FormNames(dataSetNames1);
            DialogResult tcWork = lcFormNames.ShowDialog();
            lcFormNames.Dispose();
        }

        /// <summary>
        /// 上書き保存
        /// </summary>
        private void BtnSaveRewrite_Click(object sender, EventArgs e)
        {
            // An empty current file name means nothing has been loaded or saved yet, so this falls
            // back to the save dialog.
            if (gsDataFileName != "")
            {
                SaveData(gsDataFileName);
            }
            else
            {
                SaveDataNew();
            }
        }
        /// <summary>
        /// 新規ファイル保存
        /// </summary>
        private void BtnSaveNew_Click(object sender, EventArgs e)
        {
            SaveDataNew();
        }

        /// <summary>
        /// Opens a file dialog seeded with the last used file, loads the chosen file and sets the
        /// enabled state of the buttons and the status label from the result.
        /// </summary>
        private void BtnLoad_Click(object sender, EventArgs e)
        {
            string lcInitDir;
            string lcInitFileName;
            // Falls back to no initial folder and a default name when the remembered file no
            // longer exists.
            if (File.Exists(gsDefaultFileName))
            {
                lcInitDir = Path.GetDirectoryName(gsDefaultFileName);
                lcInitFileName = Path.GetFileName(gsDefaultFileName);
            }
            else
            {
                lcInitDir = "";
                lcInitFileName = "席次";
            }

            OpenFileDialog lcOpenFileDialog = new OpenFileDialog();

            lcOpenFileDialog.FileName = lcInitFileName;

            lcOpenFileDialog.InitialDirectory = lcInitDir;
            lcOpenFileDialog.Filter = "席次ファイル(*.csv)|*.csv;|すべてのファイル(*.*)|*.*";
            lcOpenFileDialog.FilterIndex = 1;
            lcOpenFileDialog.Title = "開くファイルを選択してください";
            lcOpenFileDialog.RestoreDirectory = true;
            lcOpenFileDialog.CheckFileExists = true;
            lcOpenFileDialog.CheckPathExists = true;
            //ダイアログを表示する
            if (lcOpenFileDialog.ShowDialog() == DialogResult.OK)
            {

                bool lbCheck = false;
                // The chosen path becomes the current file before loading, so it stays current
                // even if LoadData reports failure.
                gsDataFileName = lcOpenFileDialog.FileName;
                gsDefaultFileName = lcOpenFileDialog.FileName;
                lbCheck = LoadData(lcOpenFileDialog.FileName);
                if (lbCheck)
                {
                    // A file can contain Groom and Bride lines with empty name fields and still
                    // pass LoadData, so all four names are checked before editing is enabled.
                    if (gsLeadName[0, 0].Length != 0
                            && gsLeadName[0, 1].Length != 0
                            && gsLeadName[1, 0].Length != 0
                            && gsLeadName[1, 1].Length != 0)
                    {
                        
                        txtState.Text = gsLeadName[0, 0] + "家 && " + gsLeadName[1, 0] + "家";
                        BtnSeatLayout.Enabled = true;
                        BtnNames.Enabled = true;
                        BtnSaveNew.Enabled = true;
                        BtnSaveRewrite.Enabled = true;
                        string lcFileNameOnly = Path.GetFileName(lcOpenFileDialog.FileName);
                        this.Text = "簡単席次表[" + lcFileNameOnly + "]";
                    }
                    else
                    {
                        // The buttons are left as they were; the user is expected to complete the
                        // names through the initial settings dialog.
                        txtState.Text = "初期設定を行ってください。";
                    }
                }
                else
                {
                    // After a failed load, all editing and saving is disabled until settings are
                    // entered or a valid file is loaded.
                    txtState.Text = "ファイルが異常です";
                    BtnSeatLayout.Enabled = false;
                    BtnNames.Enabled = false;
                    BtnSaveNew.Enabled = false;
                    BtnSaveRewrite.Enabled = false;
                }
            }
            lcOpenFileDialog.Dispose();
        }
        /// <summary>
        /// The ini file is written before the question, so the remembered file and registered state
        /// are saved even when closing is then cancelled.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveIniFile();
            // The default button is the second one, No, so pressing Enter closes without saving
            // the data file.
            DialogResult tcResult = MessageBox.Show("ファイルを上書きしますか？", "質問",
                                                    MessageBoxButtons.YesNoCancel,
                                                    MessageBoxIcon.Warning,
                                                    MessageBoxDefaultButton.Button2);
            if (tcResult == DialogResult.Yes)
            {
                if (gsDataFileName != "")
                {
                    SaveData(gsDataFileName);
                }
                else
                {
                    // If the user cancels this save dialog, the form still closes without saving.
                    SaveDataNew();
                }
            }
            else if (tcResult == DialogResult.Cancel)
            {
                // Cancel keeps the window open and skips the close.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Restores the last file path and registered state before the user can press any button.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            LoadIniFile();
        }

        /// <summary>
        /// Reads the ini from the current working directory, because the path is relative; a
        /// missing file leaves the defaults.
        /// </summary>
        private void LoadIniFile()
        {
            // A "FileName," line sets the default path for the file dialogs.
            if (File.Exists(gsIniFileName))
            {
                string lcFileName = gsIniFileName;
                string lcLine;
                string[] lcLineData;
                System.IO.StreamReader lcFile =
                        new System.IO.StreamReader(lcFileName, System.Text.Encoding.Default);
                //1行ずつ読み込む
                while (lcFile.Peek() >= 0)
                {
                    lcLine = lcFile.ReadLine();
                    if (lcLine.StartsWith(gsIniKeyDefaultFileName))
                    {
                        lcLineData = lcLine.Split(',');
                        if (lcLineData.Count() >= 2)
                        {
                            gsDefaultFileName = lcLineData[1];
                        }
                    }
                    // A line starting with this marker restores the registered state and disables
                    // the registration button.
                    if (lcLine.StartsWith(". . "))
                    {
                        gtSeatIf.bRegisted = true;
                        BtnRegist.Text = "登録済み";
                        BtnRegist.Enabled = false;
                    }

                }
                lcFile.Close();
            }

        }
        /// <summary>
        /// Rewrites the ini from scratch, with the default file name first and the registration
        /// marker only when registered.
        /// </summary>
        private void SaveIniFile()
        {
            string lcString;

            System.IO.StreamWriter lcFile =
                    new System.IO.StreamWriter(gsIniFileName, false, System.Text.Encoding.Default);
            lcString = gsIniKeyDefaultFileName + "," + gsDefaultFileName;
            lcFile.WriteLine(lcString);
            if (gtSeatIf.bRegisted)
            {
                // LoadIniFile looks for this exact prefix.
                lcString = ". . ";
                lcFile.WriteLine(lcString);

            }
            lcFile.Close();
        }
        /// <summary>
        /// ユーザー登録ボタン
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FormRegist lcFormRegist = new FormRegist();
            DialogResult lcResult = lcFormRegist.ShowDialog();
            if (lcResult == DialogResult.OK)
            {
                // The flag is only held in memory until SaveIniFile writes it when the form
                // closes.
                gtSeatIf.bRegisted = true;
                BtnRegist.Text = "登録済み";
                BtnRegist.Enabled = false;
            }
            lcFormRegist.Dispose();
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            // The path is relative to the working directory; when the file is absent, the button
            // does nothing.
            string lcFileName = "help/help.html";
            if (File.Exists(lcFileName))
            {
                // Process.Start with a document path opens it in the program associated with that
                // file type.
                System.Diagnostics.Process.Start(lcFileName);
            }
        }

        private void BtnHp_Click(object sender, EventArgs e)
        {
            // Opens the web address in the system's default handler for it.
            System.Diagnostics.Process.Start("http://author-site.example");
        }

       

    }
}
