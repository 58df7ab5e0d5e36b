/*
 * Lets a user pick one record from a list and then loads its full detail. A subclass sets
 * MvarItemKey, MvarReportTitle and SQLName before calling RefreshView or RefreshViewDownMenu.
 * ShowView runs SQLName with the merged condition and shows frmBaseView. It then fills oModel from
 * the picked row and calls GetInfoByID, which reads MvarItemKey by ID and passes the row to
 * GetInfo. The generic subclass copies that row into omodel by matching field names to column
 * names. Query errors go into the shared Pub_Class.ClsPub.sExeReturnInfo.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SQLHelper;

namespace DBUtility
{
    /// <summary>
    /// 基础资料视图基类：子类设置 MvarItemKey、MvarReportTitle 和列表语句 SQLName，并实现 GetInfo（GetInfoByID 默认按 HItemID 读 MvarItemKey）。
    /// RefreshView* 列出 SQLName 的行供选择；选中后 oModel 取第一列为 HItemID、HNumber / HName 列（有则取），
    /// 再调用 GetInfoByID 填子类的 omodel。取消或无记录返回 false。
    /// </summary>
    public class ClsGy_Base_View
    {
        public string MvarReportTitle = "";
        public string MvarItemKey = "";
        public string SQLName = "";
        /// <summary>
        /// A successful pick replaces this with a new instance, so a reference taken earlier keeps
        /// the old values.
        /// </summary>
        public ClsGy_Base_Model oModel = new ClsGy_Base_Model();

        /// <summary>
        /// 按 HItemID 读 MvarItemKey 的一行，交给 GetInfo
        /// </summary>
        public virtual bool GetInfoByID(long lngItemID)
        {
            // The ID is passed as parameter @p0, but MvarItemKey is pasted in as the table name,
            // so it must be set before this is called.
            return GetInfoBySql("Select * from " + MvarItemKey + " Where HItemID=@p0", lngItemID);
        }

        /// <summary>
        /// 读语句（参数 @p0、@p1…）的第一行，交给 GetInfo；没有行或出错返回 false
        /// </summary>
        protected bool GetInfoBySql(string sSql, params object[] oValues)
        {
            // Error text goes into the shared Pub_Class.ClsPub.sExeReturnInfo; the code treats a
            // null DataSet as a failed query.
            DataSet ds = new ClsCN().RunParamReturn(sSql, MvarItemKey, ref Pub_Class.ClsPub.sExeReturnInfo, oValues);
            // Evaluation order matters here: Tables[0] is only read when ds is non-null, and
            // GetInfo runs only when at least one row exists, so an override can read Rows[0]
            // directly.
            return ds != null && ds.Tables[0].Rows.Count > 0 && GetInfo(ds);
        }

        /// <summary>
        /// The base version reports no data; subclasses override it to read ds.Tables[0].Rows[0].
        /// </summary>
        public virtual bool GetInfo(DataSet ds)
        {
            return false;
        }

        /// <summary>
        /// MvarItemKey 中满足条件的全部行；sWhere 为以 and 开头的条件，出错时抛出异常
        /// </summary>
        public DataSet GetList(string sWhere)
        {
            string sErr = "";
            // sWhere is appended after Where 1=1, so it must begin with and; for example " and
            // HNumber='01'" gives ...Where 1=1  and HNumber='01'.
            DataSet ds = new ClsCN().RunProcReturn("Select * from " + MvarItemKey + " Where 1=1 " + sWhere, MvarItemKey, ref sErr);
            if (ds == null)
            {
                // Unlike ShowView, a failed read here throws with the error text instead of
                // showing a message.
                throw new Exception(sErr);
            }
            return ds;
        }

        public void Dispose()
        {
            // Only suppresses finalization; this class releases nothing else here.
            GC.SuppressFinalize(this);
        }

        public bool RefreshView()
        {
            return RefreshView("");
        }

        /// <summary>
        /// 弹出选择列表；sWhere 为以 and 开头的条件
        /// </summary>
        public bool RefreshView(string sWhere)
        {
            return ShowView(sWhere, false, 0, 0);
        }

        /// <summary>
        /// 在 (x, y) 弹出下拉列表；只有一行时直接选中
        /// </summary>
        public bool RefreshViewDownMenu(string sWhere, int x, int y)
        {
            return ShowView(sWhere, true, x, y);
        }

        private bool ShowView(string sWhere, bool bDownMenu, int x, int y)
        {
            // AddWhere merges sWhere into SQLName. On failure, the shared sExeReturnInfo holds the
            // text shown in the message below.
            DataSet ds = new ClsCN().RunProcReturn(AddWhere(sWhere), MvarItemKey, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("读取" + MvarReportTitle + "失败！" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            DataTable oTable = ds.Tables[0];
            DataRow oRow = null;
            // In drop-down mode a single row is taken without opening a window. Otherwise any
            // non-empty result opens the list, and an empty result falls through to return false.
            if (bDownMenu && oTable.Rows.Count == 1)
            {
                oRow = oTable.Rows[0];
            }
            else if (oTable.Rows.Count > 0)
            {
                using (frmBaseView frm = new frmBaseView(oTable, MvarReportTitle, bDownMenu, x, y))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The grid is bound to the DataTable, so DataBoundItem is a DataRowView.
                        // CurrentRow is non-null because frmBaseView only returns OK when a
                        // current row exists.
                        oRow = ((DataRowView)frm.grdMain.CurrentRow.DataBoundItem).Row;
                    }
                }
            }
            if (oRow == null)
            {
                return false;
            }
            oModel = new ClsGy_Base_Model();
            // The first column is taken as the ID whatever its name, so SQLName must select the ID
            // first. HNumber and HName stay empty when those columns are absent.
            oModel.HItemID = Pub_Class.ClsPub.isLong(oRow[0]);
            if (oTable.Columns.Contains("HNumber"))
            {
                oModel.HNumber = Pub_Class.ClsPub.isStrNull(oRow["HNumber"]);
            }
            if (oTable.Columns.Contains("HName"))
            {
                oModel.HName = Pub_Class.ClsPub.isStrNull(oRow["HName"]);
            }
            // The pick counts as successful whatever GetInfoByID returns; oModel is already filled
            // from the list row either way.
            GetInfoByID(oModel.HItemID);
            return true;
        }

        /// <summary>
        /// 把条件放进 SQLName 的 order by 之前（没有 where 时先加 where 1=1）
        /// </summary>
        private string AddWhere(string sWhere)
        {
            if (sWhere.Trim() == "")
            {
                // A blank condition leaves SQLName untouched, including any order by it has.
                return SQLName;
            }
            // This is a whole-word, case-insensitive check. Only when SQLName has no where at all
            // does the condition get its own where 1=1 prefix.
            if (!Regex.IsMatch(SQLName, @"\bwhere\b", RegexOptions.IgnoreCase))
            {
                sWhere = " where 1=1 " + sWhere;
            }
            // RightToLeft finds the last order by. Example: "select HItemID,HNumber,HName from
            // Gy_X order by HNumber" with " and HName like 'A%'" becomes "select ... from Gy_X
            // where 1=1  and HName like 'A%' order by HNumber".
            Match oOrder = Regex.Match(SQLName, @"\border\s+by\b", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
            // Without an order by, the condition is added at the end of the statement.
            int i = oOrder.Success ? oOrder.Index : SQLName.Length;
            return SQLName.Substring(0, i) + " " + sWhere + " " + SQLName.Substring(i);
        }
    }

    /// <summary>
    /// 带 omodel 的基础资料视图：GetInfo 把第一行按列名填进 omodel 的同名字段（没有的列、空值跳过）
    /// </summary>
    public class ClsGy_Base_View<T> : ClsGy_Base_View where T : new()
    {
        /// <summary>
        /// Each GetInfo call replaces this with a fresh T, so fields with no matching column or a
        /// null value keep T's defaults.
        /// </summary>
        public T omodel = new T();

        public override bool GetInfo(DataSet ds)
        {
            DataRow oRow = ds.Tables[0].Rows[0];
            omodel = new T();
            // Every public field of T is tried; a field is filled only when a column of the same
            // name exists and its value is not DBNull.
            foreach (FieldInfo oField in typeof(T).GetFields())
            {
                if (oRow.Table.Columns.Contains(oField.Name) && oRow[oField.Name] != DBNull.Value)
                {
                    // Convert.ChangeType throws when a value cannot convert, for example a
                    // non-numeric string into a long field. The exception leaves GetInfoBySql and
                    // reaches the caller.
                    oField.SetValue(omodel, Convert.ChangeType(oRow[oField.Name], oField.FieldType));
                }
            }
            return true;
        }
    }
}
