/*
 * Shared data access for the pack bills, with each subclass supplying a table prefix. Each scan is
 * inserted into the prefix's Sub_Temp table and read back through GetInfoByID_View. Saving writes
 * the header to Main, then copies that bill's temp rows into Sub and deletes them, all in one
 * transaction.
 */
using System.Data;

namespace DAL
{
    /// <summary>
    /// PDA 装箱单（拆箱、双箱、合箱共用）：扫描行先存入 表名Sub_Temp，保存单据时写入 表名Main，
    /// 并把该单据（HInterID）的临时行移入 表名Sub
    /// </summary>
    public class ClsSc_PackBill
    {
        /// <summary>
        /// Prefix concatenated into the SQL and extended with Main, Sub or Sub_Temp.
        /// </summary>
        private readonly string sTable;

        /// <summary>
        /// Protected, so only a subclass can choose the prefix.
        /// </summary>
        protected ClsSc_PackBill(string sTableName)
        {
            sTable = sTableName;
        }

        /// <summary>
        /// 保存一行扫描记录
        /// </summary>
        public bool AddBill_PDA(Model.ClsSc_PackBillSub oEntry, ref string sErrMsg)
        {
            return new SQLHelper.ClsCN().RunParamReturn("insert into " + sTable + "Sub_Temp (HInterID,HBarCode,HMaterID,HBatchNo,HQty) values (@p0,@p1,@p2,@p3,@p4)",
                sTable, ref sErrMsg, oEntry.HInterID, oEntry.HBarCode, oEntry.HMaterID, oEntry.HBatchNo, oEntry.HQty) != null;
        }

        /// <summary>
        /// 保存单据：表头和该单据的扫描行在一个事务中
        /// </summary>
        public bool AddBill_PDA(Model.ClsSc_PackBillMain oMain, ref string sErrMsg)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // The three statements run as one batch; on failure the rollback keeps the temp rows,
            // so the save can be retried. The copy has to run before the delete.
            oCn.BeginTran();
            DataSet ds = oCn.RunParamReturn("insert into " + sTable + "Main (HInterID,HBillNo,HDate,HBarCode,HMaker,HRemark) values (@p0,@p1,@p2,@p3,@p4,@p5);"
                + "insert into " + sTable + "Sub (HInterID,HBarCode,HMaterID,HBatchNo,HQty) select HInterID,HBarCode,HMaterID,HBatchNo,HQty from " + sTable + "Sub_Temp where HInterID=@p0 order by HEntryID;"
                + "delete from " + sTable + "Sub_Temp where HInterID=@p0",
                sTable, ref sErrMsg, oMain.HInterID, oMain.HBillNo, oMain.HDate, oMain.HBarCode, oMain.HMaker, oMain.HRemark);
            if (ds == null)
            {
                oCn.RollBack();
                return false;
            }
            oCn.Commit();
            return true;
        }

        /// <summary>
        /// 单据的扫描行；sWhere 为以 and 开头的条件
        /// </summary>
        public DataSet GetInfoByID_View(long HInterID, string sWhere)
        {
            string sErrMsg = "";
            // Reads only Sub_Temp, so once a bill is saved its rows have moved and this returns
            // none for it.
            return new SQLHelper.ClsCN().RunParamReturn("select * from " + sTable + "Sub_Temp where HInterID=@p0 " + sWhere + " order by HEntryID", sTable, ref sErrMsg, HInterID);
        }
    }
}
