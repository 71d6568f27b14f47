/*
 * Holds the guest list as a single DataTable whose three string columns are, in order, family
 * name, given name and honorific. FormNames and the tests reach cells by row and column index, not
 * by name, so the column order and a row's position identify each value. New rows are only ever
 * appended.
 */
using System.Data;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 列席者のデータセット
    /// </summary>
    public class DataSetNames : DataSet
    {
        /// <summary>
        /// This is the only table in the set. It is created once in the constructor and handed out
        /// through DataTableNames.
        /// </summary>
        private DataTableNamesDataTable gtTableNames;

        /// <summary>
        /// 初期化
        /// </summary>
        public DataSetNames()
        {
            gtTableNames = new DataTableNamesDataTable();
            Tables.Add(gtTableNames);
        }

        /// <summary>
        /// 列席者の表
        /// </summary>
        public DataTableNamesDataTable DataTableNames
        {
            get { return gtTableNames; }
        }

        /// <summary>
        /// 列席者の表（姓、名、敬称の順）
        /// </summary>
        public class DataTableNamesDataTable : DataTable
        {
            /// <summary>
            /// 初期化
            /// </summary>
            public DataTableNamesDataTable() : base("DataTableNames")
            {
                // The cells are indexed 0, 1 and 2 in this Add order. FormNames copies cells by
                // index, so reordering these lines would put every value into the wrong column.
                Columns.Add("姓", typeof(string));
                Columns.Add("名", typeof(string));
                Columns.Add("敬称", typeof(string));
            }

            /// <summary>
            /// 列席者を1行追加する
            /// </summary>
            /// <param name="acFamilyName">姓</param>
            /// <param name="acFirstName">名</param>
            /// <param name="acTitle">敬称</param>
            public void AddDataTableNamesRow(string acFamilyName, string acFirstName, string acTitle)
            {
                // Values are taken in column order. A null argument leaves that cell at its
                // default, which is DBNull for these columns.
                Rows.Add(acFamilyName, acFirstName, acTitle);
            }
        }
    }
}
