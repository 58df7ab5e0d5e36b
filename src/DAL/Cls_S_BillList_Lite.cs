/*
 * Base for the source-bill lists: each subclass sets the view name, and DisSourceBillList selects
 * every column from that view with the caller's condition appended, unparameterized.
 */
using System;
using System.Data;

namespace DAL
{
    /// <summary>
    /// 源单列表：子类给出视图名 MvarItemKey；sWhere 为以 Where 开头的条件（可为空）。读取失败时抛出异常，由调用者报告。
    /// </summary>
    public class Cls_S_BillList_Lite
    {
        protected string MvarItemKey = "";

        public DataSet DisSourceBillList(string sWhere)
        {
            string sErr = "";
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("Select * from " + MvarItemKey + " " + sWhere, MvarItemKey, ref sErr);
            if (ds == null)
            {
                throw new Exception(sErr);
            }
            return ds;
        }
    }
}
