/*
 * Loads every HKey/HValue row of Xt_SystemParameter from the main database into a new
 * ClsXt_SystemParameterMain, using reflection to set the public field that has the same name as
 * the key. The value is stored as a string.
 */
using System.Data;
using System.Reflection;
using SQLHelper;

namespace Pub_Class
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class ClsXt_SystemParameter
    {
        public ClsXt_SystemParameterMain omodel = new ClsXt_SystemParameterMain();

        /// <summary>
        /// 读取 Xt_SystemParameter 到 omodel
        /// </summary>
        public bool ShowBill(ref string sErrMsg)
        {
            DataSet ds = new ClsCN().RunProcReturn("select HKey,HValue from Xt_SystemParameter", "Xt_SystemParameter", ref sErrMsg);
            if (ds == null)
            {
                // The ref sErrMsg already holds the database message set by RunProcReturn, so the
                // Chinese prefix goes in front of it.
                sErrMsg = "读取系统参数失败！" + sErrMsg;
                return false;
            }
            // A fresh object is built only after a successful read, so keys missing from the table
            // fall back to the empty defaults. On failure the earlier omodel is kept.
            omodel = new ClsXt_SystemParameterMain();
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                // GetField(string) finds only public fields and matches the name case-sensitively.
                // A key with no such field is skipped without error.
                FieldInfo oField = typeof(ClsXt_SystemParameterMain).GetField(ClsPub.isStrNull(oRow["HKey"]));
                if (oField != null)
                {
                    oField.SetValue(omodel, ClsPub.isStrNull(oRow["HValue"]));
                }
            }
            return true;
        }
    }
}
