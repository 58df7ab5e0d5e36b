/*
 * Provides shared helpers for list grids. initGrid makes a grid read-only with single whole-row
 * selection. DisplayGrid runs after binding to set sorting and visibility and apply the saved
 * layout. Fun_GetCol and GetTotalCols look up column positions. OpenExcelData loads one sheet into
 * a grid, and DataToExcel passes the grid on for export. No state is kept between calls.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ExcelDataReader;

namespace DBUtility
{
    /// <summary>
    /// 基础资料列表的公共函数
    /// </summary>
    public static class Gy_BaseFun
    {
        /// <summary>
        /// 只读列表：整行选择，不能增删行
        /// </summary>
        public static void initGrid(DataGridView grd)
        {
            grd.ReadOnly = true;
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grd.MultiSelect = false;
        }

        /// <summary>
        /// 绑定数据后：列可排序，h 开头的列隐藏，再恢复保存的列格式
        /// </summary>
        public static void DisplayGrid(DataGridView grd, string sFormName)
        {
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                // Automatic sort mode lets a header click sort the bound rows.
                oCol.SortMode = DataGridViewColumnSortMode.Automatic;
                // Visibility depends on the header text, not the column name. Example: a header
                // HItemID is hidden while 编号 is shown, and any other header starting with h or H
                // is hidden too.
                oCol.Visible = !oCol.HeaderText.StartsWith("h", StringComparison.OrdinalIgnoreCase);
            }
            // Runs after the defaults above, so the layout stored for sFormName under AppPath is
            // applied last.
            Pub_Class.ClsPub.GetGridView(grd, sFormName, Pub_Class.ClsPub.AppPath);
        }

        /// <summary>
        /// 按列名或列标题取列号（不分大小写），找不到返回 0
        /// </summary>
        public static int Fun_GetCol(string sCol, DataGridView grd)
        {
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                // The name is checked before the header text; the first column in collection order
                // that matches either one wins.
                if (string.Equals(oCol.Name, sCol, StringComparison.OrdinalIgnoreCase) || string.Equals(oCol.HeaderText, sCol, StringComparison.OrdinalIgnoreCase))
                {
                    return oCol.Index;
                }
            }
            // 0 is also the index of the first column, so a miss cannot be told apart from a match
            // on column 0.
            return 0;
        }

        /// <summary>
        /// 有当前行时返回 true
        /// </summary>
        public static bool AllowRow(DataGridView grd)
        {
            return grd.CurrentRow != null;
        }

        /// <summary>
        /// 表 0 中数值列的列号，以逗号分隔；没有时返回空
        /// </summary>
        public static string GetTotalCols(DataSet DSet)
        {
            string sTotalCols = "";
            foreach (DataColumn oCol in DSet.Tables[0].Columns)
            {
                Type t = oCol.DataType;
                // Only these six types count; byte, unsigned and other numeric types are not
                // listed.
                if (t == typeof(double) || t == typeof(float) || t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(decimal))
                {
                    // Example: numeric columns at ordinals 2 and 5 build ",2,5", which TrimStart
                    // turns into "2,5".
                    sTotalCols = sTotalCols + "," + oCol.Ordinal.ToString();
                }
            }
            return sTotalCols.TrimStart(',');
        }

        /// <summary>
        /// 把 Excel 文件中名为 sSheetName 的工作表装入列表，第一行为列标题
        /// </summary>
        public static bool OpenExcelData(string sPath, string sSheetName, DataGridView grd)
        {
            try
            {
                // The file is opened read-only. Both using blocks dispose the stream and reader on
                // every exit, including the return inside the loop.
                using (FileStream oStream = File.Open(sPath, FileMode.Open, FileAccess.Read))
                using (IExcelDataReader oReader = ExcelReaderFactory.CreateReader(oStream))
                {
                    // The reader starts on the first sheet, so the do-while checks it before
                    // NextResult moves to the next one.
                    do
                    {
                        // Sheet names are compared exactly and case-sensitively.
                        if (oReader.Name != sSheetName)
                        {
                            continue;
                        }
                        DataTable oTable = new DataTable(sSheetName);
                        while (oReader.Read())
                        {
                            object[] oValues = new object[oReader.FieldCount];
                            for (int i = 0; i < oValues.Length; i++)
                            {
                                oValues[i] = oReader.GetValue(i);
                            }
                            // The first row read becomes the column names. Two identical non-empty
                            // header names make Columns.Add throw, which the catch below reports.
                            if (oTable.Columns.Count == 0)
                            {
                                foreach (object v in oValues)
                                {
                                    oTable.Columns.Add(Pub_Class.ClsPub.isStrNull(v));
                                }
                            }
                            else
                            {
                                oTable.Rows.Add(oValues);
                            }
                        }
                        // Binding the DefaultView rather than the table lets the grid's header
                        // sorting work on the view.
                        grd.DataSource = oTable.DefaultView;
                        return true;
                    } while (oReader.NextResult());
                }
                // This is reached only after every sheet has been checked without a name match.
                MessageBox.Show("Excel文件中没有工作簿：" + sSheetName, "提示");
                return false;
            }
            catch (Exception e)
            {
                // Any failure, such as a missing or locked file or an unreadable format, is shown
                // as a message and returns false.
                MessageBox.Show("打开Excel文件失败！" + e.Message, "提示");
                return false;
            }
        }

        /// <summary>
        /// 引出列表：由 BLL.ClsPub_BLL.DataToExcel 写成制表符分隔的 gb2312 文本；sTitle 不用
        /// </summary>
        public static void DataToExcel(string sTitle, DataGridView grd)
        {
            BLL.ClsPub_BLL.DataToExcel(grd);
        }
    }
}
