/*
 * Static helpers that load rows into a gregn6Lib report's detail recordset, convert colors to OLE
 * form, and build sample folder paths and an OLE DB connection string. Every fill method builds
 * MatchFieldPairType entries that pair a report field with a source column index by comparing
 * names without regard to case. It then calls Append for each source row, assigns each paired
 * field whose source value is present, and calls Post. The grid-based methods first copy the grid
 * rows whose FindCol cell is not empty into an intermediate DataTable or a second DataGridView
 * whose columns take the names of matching report fields, then pair and write from that
 * intermediate. The path helpers build on each other, from GetSampleRootPath up to
 * GetDatabaseConnectionString.
 */
using System;
using System.Linq;
using System.Data ;
using System.Windows.Forms ;
using System.Drawing ;
//--------------------------------
using gregn6Lib ;
using Pub_Class;


namespace BLL
{
    /// <summary>
    /// Holds no instance state; every member is static, and the fill methods share only the nested
    /// MatchFieldPairType struct.
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// Creates the report COM object from a fixed class id and calls Register on it with a
        /// fixed key. A false result shows a warning box and the method returns normally. Nothing
        /// here catches an exception from creating the object, so such an exception reaches the
        /// caller.
        /// </summary>
        public static void RegisterGridppReport()
        {
            //If we can't create Grid++Report object, we will be unable use any
            //Grid++Report functions, so we call report register function
            //using the report interface.
            IGridppReport conn;
            // Type.GetTypeFromCLSID gives the COM type for the class id and
            // Activator.CreateInstance creates it; the cast lets Register be called through the
            // IGridppReport interface.
            conn = (IGridppReport)Activator.CreateInstance(Type.GetTypeFromCLSID(
              new Guid("F9364159-6AED-4F9C-8BAF-D7C7ED6160A8")));

            bool reg = conn.Register("AAAAAAA");
            if(!reg)
                MessageBox.Show("Register Grid++Report Failed, Grid++Report will run in trial mode.", 
                    "Register", MessageBoxButtons.OK , MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 这个函数的功能是将数据库中的纪录赋值到报表的数据源字段中
        /// Access依赖方式下报表设计时连接的数据库是model.mdb中的aspnet_Users表
        /// Report 为报表对象的接口对象
        /// dr 为sqhelper中得到查询结果数据读取器对象
        /// </summary>
        /// <param name="Report">报表接口,类型为  gregn6Lib.IGridppReport </param>
        /// <param name="dr">数据读取器类型为 System.Data.IDataReader
        /// 可通过sqlhelper中得到查询结果数据读取器对象
        /// 要么通过 OldDb得到数据读取器对象
        /// </param>
        public static void FillRecordToReport(gregn6Lib.IGridppReport Report , System.Data.IDataReader dr)
        {
            //获得报表中和数据读取器dr 中字段能对应上的字段名
            MatchFieldPairType[] MatchPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, dr.FieldCount)];
            // Only the first PairCount entries of MatchPairs are filled. The array length, the
            // smaller of the report field count and the reader column count, is only an upper
            // bound, and the row loop below reads no entry past PairCount.
            int PairCount = 0;
            // Reader columns are scanned in ordinal order, so pairs come out in column order.
            // Example: reader columns ID, Name, Email with report fields Name and Email give pair
            // 0 = (Name field, 1) and pair 1 = (Email field, 2).
            for (int i = 0; i < dr.FieldCount; i++)
            {
                foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                {
                    // This overload matches on the field's RunningDBField, not on its Name as the
                    // other overloads do. The third argument true makes the comparison ignore
                    // case, so a field whose RunningDBField is "UserName" pairs with a reader
                    // column named "username".
                    if (string.Compare(field.RunningDBField, dr.GetName(i), true) == 0)
                    {
                        MatchPairs[PairCount].grField = field;
                        MatchPairs[PairCount].MatchColumnIndex = i;
                        PairCount++;
                        // Stops at the first matching field, so one reader column feeds at most
                        // one report field.
                        break;
                    }
                }
            }
            
            //遍历连接数据库依赖方式下类型为 System.Data.IDataReader的数据读取器对象
            while (dr.Read())
            {
                //在报表上追加新的纪录
                Report.DetailGrid.Recordset.Append();
                // Only paired columns are copied; reader columns without a matching field, and
                // report fields without a matching column, take no part in the record.
                for (int j = 0; j < PairCount; j++)
                {
                    // A database null is skipped rather than assigned, so that field is left
                    // unassigned for this record.
                    if (!dr.IsDBNull(MatchPairs[j].MatchColumnIndex))
                        //所有添加的纪录中共 PairCount 个字段赋值
                        MatchPairs[j].grField.Value = dr.GetValue(MatchPairs[j].MatchColumnIndex);
                }
                // Post completes the record opened by Append; field values must be set between the
                // two calls, and each reader row produces one Append and one Post.
                Report.DetailGrid.Recordset.Post();
            }

        }//function

        /// <summary>
        /// 这个函数的功能是将数据库中的纪录赋值到报表的数据源字段中
        /// Access依赖方式下报表设计时连接的数据库是Northwing.mdb中的
        /// Customers表
        /// Report 为报表对象的接口对象
        /// dr 为sqhelper中得到查询结果数据读取器对象
        /// </summary>
        /// <param name="Report">报表接口,类型为  gregn6Lib.IGridppReport </param>
        /// <param name="dr">数据读取器类型为 System.Data.DataTable
        /// 可通过类DataSet的成员，也可以是类DataTab的成员
        /// 要么通过 OldDb得到数据读取器对象
        /// </param>
        public static void FillRecordToReport(gregn6Lib.IGridppReport Report, System.Data.DataTable dt)
        {
            //获得报表中和数据读取器dr 中字段能对应上的字段名
            MatchFieldPairType[] MatchPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, dt.Columns.Count)];
            // Same pairing as the reader overload, but a report field matches a DataTable column
            // when its Name equals the ColumnName, ignoring case; only the first PairCount entries
            // are set.
            int PairCount = 0;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                {
                    if (string.Compare(field.Name, dt.Columns[i].ColumnName, true) == 0)
                    {
                        MatchPairs[PairCount].grField = field;
                        MatchPairs[PairCount].MatchColumnIndex = i;
                        PairCount++;
                        break;
                    }
                }
            }

            //遍历连接数据库依赖方式下类型为 System.Data.DataTable的数据读取器对象
            foreach (DataRow dr in dt.Rows)
            {
                //在报表上追加新的纪录
                Report.DetailGrid.Recordset.Append();
                // Rows are read in dt.Rows order and each DataRow becomes one report record; with
                // no rows nothing is appended.
                for (int j = 0; j < PairCount; j++)
                {
                    // DataRow.IsNull is true for DBNull.Value, so such cells are not copied and
                    // that field stays unassigned in the record.
                    if (!dr.IsNull(MatchPairs[j].MatchColumnIndex))
                        //所有添加的纪录中共 PairCount 个字段赋值
                        MatchPairs[j].grField.Value = dr[MatchPairs[j].MatchColumnIndex];
                }
                // Post completes the record; one Append and one Post happen for each DataRow.
                Report.DetailGrid.Recordset.Post();
            }

        }//function
        /// <summary>
        /// 这个函数的功能是将数据库中的纪录赋值到报表的数据源字段中
        /// Access依赖方式下报表设计时连接的数据库是model.mdb中的aspnet_Users表
        /// Report 为报表对象的接口对象
        /// dr 为sqhelper中得到查询结果数据读取器对象
        /// </summary>
        /// <param name="Report">报表接口,类型为  gregn6Lib.IGridppReport </param>
        /// <param name="dr">数据读取器类型为 System.Data.IDataReader
        /// 可通过sqlhelper中得到查询结果数据读取器对象
        /// 要么通过 OldDb得到数据读取器对象
        /// </param>
        public static void FillRecordToReport(gregn6Lib.IGridppReport Report, System.Windows.Forms.DataGridView grd, System.Windows.Forms.DataGridView grd2, bool ByFixCols, int FindCol, bool b)
        {
            //获得报表中和数据读取器dr 中字段能对应上的字段名
            MatchFieldPairType[] MatchPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, grd.ColumnCount)];
            // Works in two passes. First, grd rows whose FindCol cell is not empty are copied into
            // grd2, using only grd columns whose header text names a report field. Then grd2
            // columns are paired with fields by header, and each grd2 row except the last becomes
            // a report record. Whatever grd2 held before is replaced.
            int PairCount = 0;
            int colsCount = 0;
            if (ByFixCols)
            {
                colsCount = 0;
            }
            else
            {
                colsCount = 0;
            }
            // Starting from one row and one column, each kept row raises RowCount and is written
            // to row RowCount - 2. Each field matched while handling the first kept row raises
            // ColumnCount and names column ColumnCount - 2. Example: two matched fields give
            // ColumnCount 3, with headers on columns 0 and 1 and an unnamed column 2; three kept
            // rows give RowCount 4, with rows 0 to 2 filled.
            grd2.RowCount = 1;
            grd2.ColumnCount = 1;
            int ValueCount = 0;

            //如果选中的列名和报表可给他赋值的列名相同，则赋值，否则，不进行操作
            //由于赋的值的列名有从DataGridView中添加的，行数也不固定，不是从DataGridView中的
            //行数添加的，将DataGridView中的数据复制到新的DataGridView中，再加入到报表中去
            for (int i = 0; i < grd.RowCount; i++)
            {
                // ValueCount counts matched columns within the current row, and ValueCount - 1 is
                // the grd2 column that receives the value, so the nth matched grd column of every
                // row lands in grd2 column n - 1.
                ValueCount = 0;
                // A row is kept only when ClsPub.isStrNull of its FindCol cell is not the empty
                // string; FindCol must be a valid column index of grd or the cell indexer throws.
                if (ClsPub.isStrNull(grd.Rows[i].Cells[FindCol].Value) != "")
                {
                    grd2.RowCount = grd2.RowCount + 1;

                    for (int j = colsCount; j < grd.ColumnCount; j++)
                    {
                        // This scan has no break, unlike the pairing loops, so every field whose
                        // Name matches the header counts as its own output column.
                        foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                        {
                            // The header text goes through ClsPub.isStrNull before the
                            // case-insensitive comparison with the field Name.
                            if (string.Compare(field.Name, ClsPub.isStrNull(grd.Columns[j].HeaderText), true) == 0)
                            {
                                ValueCount++;
                                // Output columns are created while the first kept row is
                                // processed, when grd2 holds its starting row and the one just
                                // added. Later rows reuse them by position.
                                if (grd2.RowCount == 2)
                                {
                                    grd2.ColumnCount = grd2.ColumnCount + 1;
                                    grd2.Columns[grd2.ColumnCount - 2].HeaderText = field.Name;
                                }
                                // Empty source cells are skipped and leave the grd2 cell unset; a
                                // non-empty cell is copied as its original object, not converted
                                // to a string.
                                if (ClsPub.isStrNull(grd.Rows[i].Cells[j].Value) != "")
                                    grd2.Rows[grd2.RowCount - 2].Cells[ValueCount - 1].Value = grd.Rows[i].Cells[j + colsCount].Value;
                            }
                        }
                        //如果列名和报表可给他赋的值列名相同
                    }
                }
            }

            // Each named grd2 column took its header from a matching field's Name, so it pairs
            // with a field here and pair j refers to column j. That is why the write loop below
            // can read Cells[j] directly.
            for (int i = colsCount; i < grd2.ColumnCount; i++)
            {
                foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                {
                    if (string.Compare(field.Name, ClsPub.isStrNull(grd2.Columns[i].HeaderText), true) == 0)
                    {
                        MatchPairs[PairCount].grField = field;
                        MatchPairs[PairCount].MatchColumnIndex = i;
                        PairCount++;
                        break;
                    }
                }
            }

            //遍历连接数据库依赖方式下类型为 System.Data.IDataReader的数据读取器对象
            // The kept rows fill grd2's rows in turn; its last row stays empty and is left out.
            for (int i = 0; i < grd2.RowCount - 1; i++)
            {
                //在报表上追加新的纪录
                Report.DetailGrid.Recordset.Append();
                for (int j = 0; j < PairCount; j++)
                {
                    // Cells that ClsPub.isStrNull reports as empty are skipped, so the matching
                    // field is not assigned for this record.
                    if (ClsPub.isStrNull(grd2.Rows[i].Cells[j].Value) != "")
                        //所有添加的纪录中共 PairCount 个字段赋值
                        MatchPairs[j].grField.Value = grd2.Rows[i].Cells[j].Value;
                }
                // Each grd2 row except the last produces one Append and one Post.
                Report.DetailGrid.Recordset.Post();
            }

        }//

        /// <summary>
        /// Copies the grd rows whose FindCol cell is not empty into the caller's dt as strings,
        /// adding one dt column per matched report field while the first kept row is handled. It
        /// then pairs dt columns with fields by name and writes every row of dt to the report,
        /// including rows dt held before the call. Any exception is shown in a message box and not
        /// rethrown, so the report may keep the records posted before it.
        /// </summary>
        public static void FillRecordToReportBySel(gregn6Lib.IGridppReport Report, System.Windows.Forms.DataGridView grd,
            System.Data.DataTable dt, int FindCol)
        {
            //获得报表中和数据读取器dr 中字段能对应上的字段名
            try
            {
                MatchFieldPairType[] MatchPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, grd.Columns.Count)];
                int PairCount = 0;
                //是否列有数，如果有列数，那么就不对从0开始检索，只从选了列的索引开始检索就可以了

                int col = 0;
                DataRow dr;
                DataColumn dc;
                int ValueCount = 0;
                // bRowAdded turns true once the first kept row is added, so dt gets its new
                // columns only during that first row.
                bool bRowAdded = false;

                for (int i = 0; i < grd.RowCount; i++)
                {
                    ValueCount = 0;
                    if (ClsPub.isStrNull(grd.Rows[i].Cells[FindCol].Value) != "")
                    {
                        // A new DataRow is built for each kept row and added to dt only after all
                        // grd columns have been scanned.
                        dr = dt.NewRow();
                        // col is 0, so every grd column is scanned and j + col is just j.
                        for (int j = col; j < grd.Columns.Count; j++)
                        {
                            foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(field.Name, grd.Columns[j].HeaderText, true) == 0)
                                {
                                    ValueCount++;
                                    //如果这个表中没有数据的时候，才可以添加列,这里就有点问题了，判断不是很好，如果只是有一列还好办
                                    //应该是表中有数据的时候时就不用添加新列
                                    if (!bRowAdded)
                                    {
                                        dc = new DataColumn();
                                        dc.ColumnName = field.Name;
                                        dt.Columns.Add(dc);
                                    }
                                    // The cell is read through ClsPub.isStrNull and stored as that
                                    // string, so dt receives text. Values go by position
                                    // ValueCount - 1, starting at dt column 0 whatever columns dt
                                    // already had.
                                    if (ClsPub.isStrNull(grd.Rows[i].Cells[j + col].Value) != "")
                                    {
                                        dr[ValueCount - 1] = ClsPub.isStrNull(grd.Rows[i].Cells[j + col].Value);
                                    }
                                }
                            }
                            //如果列名和报表可给他赋的值列名相同
                        }

                        // The row is added even when none of its cells were set, leaving those
                        // columns DBNull.
                        dt.Rows.Add(dr);

                        bRowAdded = true;
                    }

                }

                // Pairs every column of dt, including any it had before the call, with the first
                // report field of the same name, ignoring case.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                    {
                        if (string.Compare(field.Name, dt.Columns[i].ColumnName, true) == 0)
                        {
                            MatchPairs[PairCount].grField = field;
                            MatchPairs[PairCount].MatchColumnIndex = i;
                            PairCount++;
                            break;
                        }
                    }
                }

                //遍历连接数据库依赖方式下类型为 System.Data.IDataReader的数据读取器对象
                foreach (DataRow dr1 in dt.Rows)
                {
                    //在报表上追加新的纪录
                    Report.DetailGrid.Recordset.Append();
                    for (int j = 0; j < PairCount; j++)
                    {
                        // DBNull cells, such as those left unset during the copy, are skipped.
                        if (!dr1.IsNull(MatchPairs[j].MatchColumnIndex))
                            //所有添加的纪录中共 PairCount 个字段赋值
                            MatchPairs[j].grField.Value = dr1[MatchPairs[j].MatchColumnIndex];
                    }
                    // One Append and one Post per dt row.
                    Report.DetailGrid.Recordset.Post();
                }
            }
            catch (Exception e)
            {
                // Only the message is shown; the exception is swallowed and the method returns
                // normally.
                MessageBox.Show(e.Message);
            }

        }//

        /// <summary>
        /// Copies the grd rows whose FindCol cell is not empty into grd2 as strings and names grd2
        /// columns after matching report fields. It then pairs those columns with fields by header
        /// and writes every grd2 row to the report, the last one included. grd2 is reset before
        /// copying. Any exception is shown in a message box and not rethrown.
        /// </summary>
        public static void FillRecordToReport(gregn6Lib.IGridppReport Report, System.Windows.Forms.DataGridView grd, System.Windows.Forms.DataGridView grd2, int FindCol)
        {
            //获得报表中和数据读取器dr 中字段能对应上的字段名
            try
            {
                MatchFieldPairType[] MatchPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, grd.Columns.Count)];
                int PairCount = 0;
                //是否列有数，如果有列数，那么就不对从0开始检索，只从选了列的索引开始检索就可以了
                
                int colsCount =0;
                grd2.RowCount = 1;
                grd2.ColumnCount = 0;
                int ValueCount = 0;

                //如果选中的列名和报表可给他赋值的列名相同，则赋值，否则，不进行操作
                //由于赋的值的列名有从DataGridView中添加的，行数也不固定，不是从DataGridView中的
                //行数添加的，将DataGridView中的数据复制到新的DataGridView中，再加入到报表中去
                for (int i = 0; i < grd.RowCount; i++)
                {
                    ValueCount = 0;
                    // FindCol marks the key column: a row whose key cell is empty by
                    // ClsPub.isStrNull is skipped entirely.
                    if (ClsPub.isStrNull(grd.Rows[i].Cells[FindCol].Value) != "")
                    {
                        // Adding a row first makes the row to fill the last one, at index RowCount
                        // - 1.
                        grd2.RowCount = grd2.RowCount + 1;

                        for (int j = colsCount; j < grd.Columns.Count; j++)
                        {
                            foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                            {
                                // HeaderText is compared as it stands here, without
                                // ClsPub.isStrNull, still ignoring case.
                                if (string.Compare(field.Name, grd.Columns[j].HeaderText, true) == 0)
                                {
                                    ValueCount++;
                                    // Output columns are made while the first kept row is copied.
                                    if (grd2.RowCount == 1)
                                    {
                                        grd2.ColumnCount = grd2.ColumnCount + 1;                                        
                                        grd2.Columns[grd2.Columns.Count-1].HeaderText = field.Name;
                                    }
                                    // Non-empty cells are stored as their ClsPub.isStrNull string
                                    // in the current last row, at output column ValueCount - 1.
                                    if (ClsPub.isStrNull(grd.Rows[i].Cells[j + colsCount].Value) != "")
                                        grd2.Rows[grd2.RowCount - 1].Cells[ValueCount - 1].Value = ClsPub.isStrNull(grd.Rows[i].Cells[j + colsCount].Value);
                                }
                            }
                            //如果列名和报表可给他赋的值列名相同
                        }
                    }
                }

                // Pairs grd2 columns with fields by header text; the pairs keep column order.
                for (int i = colsCount; i < grd2.Columns.Count; i++)
                {
                    foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                    {
                        if (string.Compare(field.Name, grd2.Columns[i].HeaderText, true) == 0)
                        {
                            MatchPairs[PairCount].grField = field;
                            MatchPairs[PairCount].MatchColumnIndex = i;
                            PairCount++;
                            break;
                        }
                    }
                }

                //遍历连接数据库依赖方式下类型为 System.Data.IDataReader的数据读取器对象
                for (int i = 0; i < grd2.RowCount; i++)
                {
                    //在报表上追加新的纪录
                    Report.DetailGrid.Recordset.Append();
                    for (int j = 0; j < PairCount; j++)
                    {
                        // Cells are read at pair position j plus colsCount, which is 0, so pair j
                        // reads grd2 column j.
                        if (ClsPub.isStrNull(grd2.Rows[i].Cells[j + colsCount].Value) != "")
                            //所有添加的纪录中共 PairCount 个字段赋值
                            MatchPairs[j].grField.Value = grd2.Rows[i].Cells[j + colsCount].Value;
                    }
                    // One Append and one Post per grd2 row.
                    Report.DetailGrid.Recordset.Post();
                }
            }
            catch (Exception e)
            {
                // The message is shown and the exception swallowed; records already posted stay in
                // the report.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Handles only the first row of grd. If its FindCol cell is not empty, its values for
        /// columns named after report fields go into one new dt row by position. Then all dt rows,
        /// including any it held before, are written to the report. dt has to supply the columns,
        /// and nothing here catches exceptions, so they reach the caller.
        /// </summary>
        public static void FillRecordToReport_NoRow(gregn6Lib.IGridppReport Report, System.Windows.Forms.DataGridView grd, System.Data.DataTable dt,  int FindCol)
        {
            //获得报表中和数据读取器dr 中字段能对应上的字段名
            MatchFieldPairType[] MatchPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, grd.Columns.Count)];
            int PairCount = 0;
            //是否列有数，如果有列数，那么就不对从0开始检索，只从选了列的索引开始检索就可以了

            int col = 0;
            DataRow dr;
            DataColumn dc;
            bool bRowAdded = false;
            int ValueCount = 0;
            // The loop runs once, for row 0, so grd must have at least one row or Rows[0] throws.
            for (int i = 0; i < 1; i++)
            {
                ValueCount = 0;
                if (ClsPub.isStrNull(grd.Rows[i].Cells[FindCol].Value) != "")
                {
                    dr = dt.NewRow();
                    for (int j = col; j < grd.Columns.Count; j++)
                    {
                        foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(field.Name, grd.Columns[j].HeaderText, true) == 0)
                            {
                                ValueCount++;
                                // bRowAdded is still false during the single pass of the loop, so no
                                // column is added here. dt must therefore already hold columns
                                // whose positions line up with the matching grid columns, because
                                // values are written by position ValueCount - 1.
                                if (bRowAdded)
                                {
                                    dc = new DataColumn();
                                    dc.ColumnName = field.Name;
                                    dt.Columns.Add(dc);
                                }
                                if (ClsPub.isStrNull(grd.Rows[i].Cells[j + col].Value) != "")
                                {
                                    // Values are stored as their ClsPub.isStrNull string.
                                    dr[ValueCount - 1] = ClsPub.isStrNull(grd.Rows[i].Cells[j + col].Value);
                                }
                            }
                        }
                        //如果列名和报表可给他赋的值列名相同
                    }

                        // The row is added only when row 0 was kept; otherwise dt is left as it
                        // was and only its earlier rows are written below.
                        dt.Rows.Add(dr);

                    bRowAdded = true;
                }

            }//end for

            // Pairing runs over every dt column: columns that name no report field are ignored,
            // and the rest map to fields by name.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                {
                    if (string.Compare(field.Name, dt.Columns[i].ColumnName, true) == 0)
                    {
                        MatchPairs[PairCount].grField = field;
                        MatchPairs[PairCount].MatchColumnIndex = i;
                        PairCount++;
                        break;
                    }
                }
            }

            //遍历连接数据库依赖方式下类型为 System.Data.IDataReader的数据读取器对象
            foreach (DataRow dr1 in dt.Rows)
            {
                //在报表上追加新的纪录
                Report.DetailGrid.Recordset.Append();
                for (int j = 0; j < PairCount; j++)
                {
                    // DBNull cells are skipped, so a row already in dt contributes only its
                    // non-null paired cells.
                    if (!dr1.IsNull(MatchPairs[j].MatchColumnIndex))
                        //所有添加的纪录中共 PairCount 个字段赋值
                        MatchPairs[j].grField.Value = dr1[MatchPairs[j].MatchColumnIndex];
                }
                //这时要注意的是如果报表上的某个字段恰好没有的话就会出错了
                //可以在程序中在加代码DataGridView中的列名也做此判断，最有效的方法是将在报表
                //中设计一个字段，然后将选择的少的指标列名赋值给他，再在程序中比较的时候，只判断报表中
                //字段的列名就可以了，从这里判断报表中的字段即可
                Report.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// Same copy-then-write flow through grd2 as the six-parameter overload, with the same row
        /// and column positions, but wrapped in a try block that shows any exception's message and
        /// returns.
        /// </summary>
        public static void FillRecordToReport(gregn6Lib.IGridppReport Report, System.Windows.Forms.DataGridView grd, System.Windows.Forms.DataGridView grd2, bool ByFixCols, int FindCol)
        {
            //获得报表中和数据读取器dr 中字段能对应上的字段名
            try
            {
                MatchFieldPairType[] MatchPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, grd.ColumnCount)];
                int PairCount = 0;
                //是否列有数，如果有列数，那么就不对从0开始检索，只从选了列的索引开始检索就可以了
                int colsCount = 0;
                if (ByFixCols)
                {
                    colsCount = 0;
                }
                else
                {
                    colsCount = 0;
                }
                grd2.RowCount = 1;
                // As in that overload, grd2 restarts with one row and one column, so copied rows
                // sit at 0 to RowCount - 2 and the last row and column stay spare.
                grd2.ColumnCount = 1;
                int ValueCount = 0;
                //如果选中的列名和报表可给他赋值的列名相同，则赋值，否则，不进行操作
                //由于赋的值的列名有从DataGridView中添加的，行数也不固定，不是从DataGridView中的
                //行数添加的，将DataGridView中的数据复制到新的DataGridView中，再加入到报表中去
                for (int i = 0; i < grd.RowCount; i++)
                {
                    ValueCount = 0;
                    // Rows whose FindCol cell is empty by ClsPub.isStrNull are skipped.
                    if (ClsPub.isStrNull(grd.Rows[i].Cells[FindCol].Value) != "")
                    {
                        grd2.RowCount = grd2.RowCount + 1;

                        for (int j = colsCount; j < grd.ColumnCount; j++)
                        {
                            foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(field.Name, ClsPub.isStrNull(grd.Columns[j].HeaderText), true) == 0)
                                {
                                    ValueCount++;
                                    // Output columns are named only while the first kept row is
                                    // handled, when grd2 has its starting row plus the one just
                                    // added.
                                    if (grd2.RowCount == 2)
                                    {
                                        grd2.ColumnCount = grd2.ColumnCount + 1;
                                        grd2.Columns[grd2.ColumnCount - 2].HeaderText = field.Name;
                                    }
                                    // Copied as the cell's original object into row RowCount - 2,
                                    // at output column ValueCount - 1.
                                    if (ClsPub.isStrNull(grd.Rows[i].Cells[j].Value) != "")
                                        grd2.Rows[grd2.RowCount - 2].Cells[ValueCount - 1].Value = grd.Rows[i].Cells[j + colsCount].Value;
                                }
                            }
                            //如果列名和报表可给他赋的值列名相同
                        }
                    }
                }

                // Every named grd2 column took its header from a field name, so columns pair in
                // order and pair j refers to column j.
                for (int i = colsCount; i < grd2.ColumnCount; i++)
                {
                    foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                    {
                        if (string.Compare(field.Name, ClsPub.isStrNull(grd2.Columns[i].HeaderText), true) == 0)
                        {
                            MatchPairs[PairCount].grField = field;
                            MatchPairs[PairCount].MatchColumnIndex = i;
                            PairCount++;
                            break;
                        }
                    }
                }

                //遍历连接数据库依赖方式下类型为 System.Data.IDataReader的数据读取器对象
                for (int i = 0; i < grd2.RowCount - 1; i++)
                {
                    //在报表上追加新的纪录
                    Report.DetailGrid.Recordset.Append();
                    // For each record, pair j is read from grd2 column j, matching the order in
                    // which the columns were named.
                    for (int j = 0; j < PairCount; j++)
                    {
                        if (ClsPub.isStrNull(grd2.Rows[i].Cells[j].Value) != "")
                            //所有添加的纪录中共 PairCount 个字段赋值
                            MatchPairs[j].grField.Value = grd2.Rows[i].Cells[j].Value;
                        //这时要注意的是如果报表上的某个字段恰好没有的话就会出错了
                        //可以在程序中在加代码DataGridView中的列名也做此判断，最有效的方法是将在报表
                        //中设计一个字段，然后将选择的少的指标列名赋值给他，再在程序中比较的时候，只判断报表中
                        //字段的列名就可以了，从这里判断报表中的字段即可
                    }
                    // One Append and one Post for each grd2 row except the last.
                    Report.DetailGrid.Recordset.Post();
                }
            }
            catch (Exception e)
            {
                // Shows the exception message only; nothing is rethrown.
                MessageBox.Show(e.Message);
            }
        }

        //用报表和DataTable对应填充值
        public static void FillRecordToReport(gregn6Lib.IGridppReport Report, System.Windows.Forms.DataGridView grd,  System.Data.DataTable dt, int FindCol)
        {
            //获得报表中和数据读取器dr 中字段能对应上的字段名
            try
            {
                // Follows the same steps as FillRecordToReportBySel. Kept grd rows go into dt as
                // strings, dt gains one column per matched field during the first kept row, and
                // every dt row, earlier ones included, becomes a report record. Exceptions are
                // shown in a message box and swallowed.
                MatchFieldPairType[] MatchPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, grd.Columns.Count)];
                int PairCount = 0;
                //是否列有数，如果有列数，那么就不对从0开始检索，只从选了列的索引开始检索就可以了

                int colsCount = 0;

                DataRow dr;
                DataColumn dc;
                int ValueCount = 0;
                // bRowAdded stays false until the first kept row is in dt, which limits column
                // creation to that row.
                bool bRowAdded = false;

                //如果选中的列名和报表可给他赋值的列名相同，则赋值，否则，不进行操作
                //由于赋的值的列名有从DataGridView中添加的，行数也不固定，不是从DataGridView中的
                //行数添加的，将DataGridView中的数据复制到新的DataGridView中，再加入到报表中去
                for (int i = 0; i < grd.RowCount; i++)
                {
                    ValueCount = 0;
                    // A row is kept only when its FindCol cell is not empty by ClsPub.isStrNull.
                    if (ClsPub.isStrNull(grd.Rows[i].Cells[FindCol].Value) != "")
                    {
                        dr = dt.NewRow();
                        for (int j = colsCount; j < grd.Columns.Count; j++)
                        {
                            foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(field.Name, grd.Columns[j].HeaderText, true) == 0)
                                {
                                    ValueCount++;
                                    // Columns are added to dt while the first kept row is
                                    // processed.
                                    if (!bRowAdded)
                                    {
                                        dc = new DataColumn();
                                        dc.ColumnName = field.Name;
                                        dt.Columns.Add(dc);
                                    }
                                    // Stored as text at dt column ValueCount - 1; an empty cell
                                    // leaves that column DBNull for this row.
                                    if (ClsPub.isStrNull(grd.Rows[i].Cells[j + colsCount].Value) != "")
                                    {
                                        dr[ValueCount - 1] = ClsPub.isStrNull(grd.Rows[i].Cells[j + colsCount].Value);
                                    }
                                }
                            }
                            //如果列名和报表可给他赋的值列名相同
                        }

                        // Added after the whole row is scanned, even if no cell was set.
                        dt.Rows.Add(dr);
                        bRowAdded = true;
                    }

                }

                // dt columns, old and new, are paired with fields of the same name, ignoring case.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                    {
                        if (string.Compare(field.Name, dt.Columns[i].ColumnName, true) == 0)
                        {
                            MatchPairs[PairCount].grField = field;
                            MatchPairs[PairCount].MatchColumnIndex = i;
                            PairCount++;
                            break;
                        }
                    }
                }

                //遍历连接数据库依赖方式下类型为 System.Data.IDataReader的数据读取器对象
                foreach (DataRow dr1 in dt.Rows)
                {
                    //在报表上追加新的纪录
                    Report.DetailGrid.Recordset.Append();
                    for (int j = 0; j < PairCount; j++)
                    {
                        // Skips DBNull cells.
                        if (!dr1.IsNull(MatchPairs[j].MatchColumnIndex))
                            //所有添加的纪录中共 PairCount 个字段赋值
                            MatchPairs[j].grField.Value = dr1[MatchPairs[j].MatchColumnIndex];
                    }
                    // One record per dt row.
                    Report.DetailGrid.Recordset.Post();
                }

            }
            catch (Exception e)
            {
                // The exception is swallowed after its message is shown.
                MessageBox.Show(e.Message);
            }

        }//

        //用报表和DataTable对应填充值
        public static void FillRecordToReport_Sel(gregn6Lib.IGridppReport Report, System.Windows.Forms.DataGridView grd, System.Data.DataTable dt, int FindCol)
        {
            //获得报表中和数据读取器dr 中字段能对应上的字段名
            try
            {
                // Runs the same steps as the grd-and-dt overload above. Kept rows are copied into
                // dt as strings, dt gets one column per matched field on the first kept row, and
                // all dt rows are then posted as report records. Exceptions are only shown in a
                // message box.
                MatchFieldPairType[] MatchPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, grd.Columns.Count)];
                int PairCount = 0;
                //是否列有数，如果有列数，那么就不对从0开始检索，只从选了列的索引开始检索就可以了

                int colsCount = 0;

                DataRow dr;
                DataColumn dc;
                int ValueCount = 0;
                bool bRowAdded = false;

                for (int i = 0; i < grd.RowCount; i++)
                {
                    ValueCount = 0;
                    if (ClsPub.isStrNull(grd.Rows[i].Cells[FindCol].Value) != "")
                    {
                        dr = dt.NewRow();
                        for (int j = colsCount; j < grd.Columns.Count; j++)
                        {
                            foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(field.Name, grd.Columns[j].HeaderText, true) == 0)
                                {
                                    ValueCount++;
                                    //如果这个表中没有数据的时候，才可以添加列,这里就有点问题了，判断不是很好，如果只是有一列还好办
                                    //应该是表中有数据的时候时就不用添加新列
                                    if (!bRowAdded)
                                    {
                                        dc = new DataColumn();
                                        dc.ColumnName = field.Name;
                                        dt.Columns.Add(dc);
                                    }
                                    // Empty cells are skipped and stay DBNull in the new row.
                                    if (ClsPub.isStrNull(grd.Rows[i].Cells[j + colsCount].Value) != "")
                                    {
                                        dr[ValueCount - 1] = ClsPub.isStrNull(grd.Rows[i].Cells[j + colsCount].Value);
                                    }
                                }
                            }
                            //如果列名和报表可给他赋的值列名相同
                        }

                        // Added to dt whether or not any cell was set; bRowAdded then stops
                        // further column creation.
                        dt.Rows.Add(dr);

                        bRowAdded = true;
                    }

                }

                // Pairs each dt column with the first report field of the same name, ignoring
                // case.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                    {
                        if (string.Compare(field.Name, dt.Columns[i].ColumnName, true) == 0)
                        {
                            MatchPairs[PairCount].grField = field;
                            MatchPairs[PairCount].MatchColumnIndex = i;
                            PairCount++;
                            break;
                        }
                    }
                }

                //遍历连接数据库依赖方式下类型为 System.Data.IDataReader的数据读取器对象
                foreach (DataRow dr1 in dt.Rows)
                {
                    //在报表上追加新的纪录
                    Report.DetailGrid.Recordset.Append();
                    for (int j = 0; j < PairCount; j++)
                    {
                        // DBNull cells are not assigned.
                        if (!dr1.IsNull(MatchPairs[j].MatchColumnIndex))
                            //所有添加的纪录中共 PairCount 个字段赋值
                            MatchPairs[j].grField.Value = dr1[MatchPairs[j].MatchColumnIndex];
                    }
                    Report.DetailGrid.Recordset.Post();
                }
            }
            catch (Exception e)
            {
                // Message only; the method returns normally.
                MessageBox.Show(e.Message);
            }

        }//

        //用报表和DataTable对应填充值
        public static void FillRecordToReport_FstRow(gregn6Lib.IGridppReport Report, System.Windows.Forms.DataGridView grd, System.Data.DataTable dt, int FindCol)
        {
            //获得报表中和数据读取器dr 中字段能对应上的字段名
            try
            {
                // Looks only at the first row of grd. When its FindCol cell is not empty, dt gets
                // one new column per report field matched by header, plus one row holding that
                // grid row's values as strings. Then every dt row is written to the report.
                // Exceptions are shown in a message box and swallowed.
                MatchFieldPairType[] MatchPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, grd.Columns.Count)];
                int PairCount = 0;
                //是否列有数，如果有列数，那么就不对从0开始检索，只从选了列的索引开始检索就可以了

                int colsCount = 0;

                DataRow dr;
                DataColumn dc;
                int ValueCount = 0;

                // A single pass for row 0; if grd has no rows, the indexer's exception lands in
                // the catch below.
                for (int i = 0; i < 1; i++)
                {
                    ValueCount = 0;
                    if (ClsPub.isStrNull(grd.Rows[i].Cells[FindCol].Value) != "")
                    {
                        dr = dt.NewRow();
                        for (int j = colsCount; j < grd.Columns.Count; j++)
                        {
                            foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(field.Name, grd.Columns[j].HeaderText, true) == 0)
                                {
                                    ValueCount++;
                                    // i is always 0 in this loop, so a dt column is added for each
                                    // match.
                                    if (i == 0)
                                    {
                                        dc = new DataColumn();
                                        dc.ColumnName = field.Name;
                                        dt.Columns.Add(dc);
                                    }
                                    if (ClsPub.isStrNull(grd.Rows[i].Cells[j + colsCount].Value) != "")
                                    {
                                        // The value goes to dt column ValueCount - 1 as text.
                                        dr[ValueCount - 1] = ClsPub.isStrNull(grd.Rows[i].Cells[j + colsCount].Value);
                                    }
                                }
                            }
                            //如果列名和报表可给他赋的值列名相同
                        }

                        // Reached only when row 0 is kept; otherwise dt keeps just what it had.
                        dt.Rows.Add(dr);
                    }

                }

                // Pairs dt columns with report fields by name, ignoring case.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                    {
                        if (string.Compare(field.Name, dt.Columns[i].ColumnName, true) == 0)
                        {
                            MatchPairs[PairCount].grField = field;
                            MatchPairs[PairCount].MatchColumnIndex = i;
                            PairCount++;
                            break;
                        }
                    }
                }

                //遍历连接数据库依赖方式下类型为 System.Data.IDataReader的数据读取器对象
                foreach (DataRow dr1 in dt.Rows)
                {
                    //在报表上追加新的纪录
                    Report.DetailGrid.Recordset.Append();
                    for (int j = 0; j < PairCount; j++)
                    {
                        // DBNull cells, including columns the grid row left empty, are skipped.
                        if (!dr1.IsNull(MatchPairs[j].MatchColumnIndex))
                            //所有添加的纪录中共 PairCount 个字段赋值
                            MatchPairs[j].grField.Value = dr1[MatchPairs[j].MatchColumnIndex];
                    }
                    // One Append and one Post per dt row.
                    Report.DetailGrid.Recordset.Post();
                }
            }
            catch (Exception e)
            {
                // Message only; nothing is rethrown.
                MessageBox.Show(e.Message);
            }

        }//

        /// <summary>
        /// Copies the dt_Old rows whose FindCol value is not empty into dt as strings, keeping only
        /// dt_Old columns whose names match report fields; those columns are added to dt during the
        /// first kept row. It then pairs dt columns with fields and writes every dt row, earlier
        /// ones included, to the report. Exceptions are shown in a message box and swallowed.
        /// </summary>
        public static void FillRecordToReport(gregn6Lib.IGridppReport Report, System.Data.DataTable dt_Old, System.Data.DataTable dt, int FindCol)
        {
            //获得报表中和数据读取器dr 中字段能对应上的字段名
            try
            {
                // Only the first PairCount entries of this array are filled by the pairing loop
                // over dt.
                MatchFieldPairType[] MatchPairs = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, dt_Old.Columns.Count)];
                int PairCount = 0;
                //是否列有数，如果有列数，那么就不对从0开始检索，只从选了列的索引开始检索就可以了

                int colsCount = 0;

                DataRow dr;
                DataColumn dc;
                int ValueCount = 0;
                bool bRowAdded = false;

                //如果选中的列名和报表可给他赋值的列名相同，则赋值，否则，不进行操作
                //由于赋的值的列名有从DataGridView中添加的，行数也不固定，不是从DataGridView中的
                //行数添加的，将DataGridView中的数据复制到新的DataGridView中，再加入到报表中去
                for (int i = 0; i < dt_Old.Rows.Count; i++)
                {
                    ValueCount = 0;
                    // Only rows whose FindCol cell is not empty are copied.
                    if (ClsPub.isStrNull(dt_Old.Rows[i][FindCol]) != "")
                    {
                        dr = dt.NewRow();
                        // colsCount is 0, so all dt_Old columns are scanned and j + colsCount
                        // equals j.
                        for (int j = colsCount; j < dt_Old.Columns.Count; j++)
                        {
                            foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                            {
                                // Source columns are matched by ColumnName to field Name, ignoring
                                // case; the loop has no break, so each matching field counts once.
                                if (string.Compare(field.Name, dt_Old.Columns[j].ColumnName, true) == 0)
                                {
                                    ValueCount++;
                                    // Columns are added while the first kept row of dt_Old is
                                    // processed, one for each dt_Old column whose name matches a
                                    // report field.
                                    if (!bRowAdded)
                                    {
                                        dc = new DataColumn();
                                        dc.ColumnName = field.Name;
                                        dt.Columns.Add(dc);
                                    }
                                    if (ClsPub.isStrNull(dt_Old.Rows[i][j + colsCount]) != "")
                                    {
                                        // Stored as the ClsPub.isStrNull string at dt column
                                        // ValueCount - 1, so the nth matched dt_Old column fills
                                        // dt column n - 1.
                                        dr[ValueCount - 1] = ClsPub.isStrNull(dt_Old.Rows[i][j + colsCount]);
                                    }
                                }
                            }
                            //如果列名和报表可给他赋的值列名相同
                        }

                        // Added whether or not any value was set; unset columns stay DBNull.
                        dt.Rows.Add(dr);
                        bRowAdded = true;
                    }

                }

                // Pairs each dt column with the first report field of the same name, ignoring
                // case.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                    {
                        if (string.Compare(field.Name, dt.Columns[i].ColumnName, true) == 0)
                        {
                            MatchPairs[PairCount].grField = field;
                            MatchPairs[PairCount].MatchColumnIndex = i;
                            PairCount++;
                            break;
                        }
                    }
                }

                //遍历连接数据库依赖方式下类型为 System.Data.IDataReader的数据读取器对象
                foreach (DataRow dr1 in dt.Rows)
                {
                    //在报表上追加新的纪录
                    Report.DetailGrid.Recordset.Append();
                    for (int j = 0; j < PairCount; j++)
                    {
                        // DBNull cells are skipped.
                        if (!dr1.IsNull(MatchPairs[j].MatchColumnIndex))
                            //所有添加的纪录中共 PairCount 个字段赋值
                            MatchPairs[j].grField.Value = dr1[MatchPairs[j].MatchColumnIndex];
                    }
                    // One Append and one Post per dt row.
                    Report.DetailGrid.Recordset.Post();
                }
            }
            catch (Exception e)
            {
                // The exception is shown and swallowed.
                MessageBox.Show(e.Message);
            }

        }//

        /// <summary>
        /// Packs the bytes with blue in bits 16 to 23, green in bits 8 to 15 and red in bits 0 to
        /// 7. Example: r 255, g 128, b 0 gives 0 + 128*256 + 255 = 33023, hex 0080FF. The largest
        /// result, 16777215, fits in int, so the arithmetic never overflows.
        /// </summary>
        public static uint RGBToOleColor( byte r , byte g , byte b )
        {
            return (uint)(b * 256 * 256 + g * 256 + r) ;
        }
        
        /// <summary>
        /// Takes only R, G and B; the alpha channel of val is dropped.
        /// </summary>
        public static uint ColorToOleColor ( Color val )
        {
            return RGBToOleColor( val.R , val.G ,val.B ) ;
        }
        // ----------------------------------------------------------
        //
        //一下程序取得gridppreport 示例程序的根目录，即  ..\samples\中路径赋值给GetSampleRootPath
        //这样可以避免以绝对路径设计程序而没有扩展性。
        public static string GetSampleRootPath()
        {
            // Lower-cases the startup folder, so every path built from this result is lower case.
            string SourcePath = Application.StartupPath.ToLower();
            // LastIndexOf takes the last "samples" in the lower-cased path and also matches it
            // inside a longer folder name. Example: "c:\app\samples\demo\bin" gives "c:\app\"
            // plus "samples\". Without it the program's own folder is the root.
            int index = SourcePath.LastIndexOf("samples");
            // With no "samples" in the path, the startup folder plus a backslash is returned.
            if (index < 0)
                return SourcePath + "\\";
            // Keeps everything before the match; adding "samples" and a backslash back ends the
            // path at that folder.
            SourcePath = SourcePath.Substring(0, index);
            return (SourcePath + "samples\\");
        }// function
 
        //
        //报表的设计文件放在示例根目录下的Reports文件夹中
        public static string GetReportTemplatePath()
        {
            // Report design files are looked for in a Reports folder under the root from
            // GetSampleRootPath.
            return (GetSampleRootPath() + "Reports\\");
        }// function
        // 得到报表数据文件的根路径
        public static string GetReportDataPath()
        {
            // The Data folder under the same root.
            return (GetSampleRootPath() + "Data\\");
        }

        //初始化很多子系统时候，需要文件的全路径，所以用此函数
        public static string GetReportDataPathFile()
        {
            // Full path of NorthWind.mdb inside the data folder.
            return (GetReportDataPath() + "NorthWind.mdb");
        }// funciton
        //
        public static string GetDatabaseConnectionString()
        {
            // Jet 4.0 OLE DB connection string whose Data Source is the file path from
            // GetReportDataPathFile.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + 
              GetReportDataPathFile() ;
        }// function
        /// <summary>
        /// Pairs a report field with the index of the source column that feeds it. Because it is a
        /// struct, a new array of these starts with null fields and zero indexes, which is why the
        /// fill methods read only the first PairCount entries.
        /// </summary>
        private struct MatchFieldPairType
        {
            public IGRField grField;
            public int MatchColumnIndex;
        }
    }
}
