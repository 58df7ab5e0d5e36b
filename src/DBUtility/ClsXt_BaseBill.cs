/*
 * Defines a bill's table keys, title and type as empty-string fields. It also declares three
 * virtual operations that return false until a subclass overrides them.
 */
namespace DBUtility
{
    /// <summary>
    /// 单据基类：子类设置表名、标题和单据类型，并实现新增、修改、删除
    /// </summary>
    public class ClsXt_BaseBill
    {
        public string MvarItemKey = "";
        public string MvarItemKeySub = "";
        public string MvarItemKeySub2 = "";
        public string MvarItemKeySub3 = "";
        public string MvarItemKeySub4 = "";
        public string MvarReportTitle = "";
        public string BillType = "";
        public string HBillSubType = "";

        /// <summary>
        /// sReturn is passed by ref so an override can hand a message back to the caller along with
        /// its result.
        /// </summary>
        public virtual bool AddBill(ref string sReturn)
        {
            return false;
        }

        public virtual bool ModifyBill(long lngBillKey, ref string sReturn)
        {
            return false;
        }

        public virtual bool DeleteBill(long lngBillKey, ref string sReturn)
        {
            return false;
        }
    }
}
