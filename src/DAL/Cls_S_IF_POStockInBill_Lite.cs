/*
 * Points the source-bill list base at view h_v_IF_POStockInBillList_Lite; a subtype is chosen
 * through the sWhere condition.
 */
namespace DAL
{
    /// <summary>
    /// 收料通知单（HBillSubType 12510 外购，12511 委外）
    /// </summary>
    public class Cls_S_IF_POStockInBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_POStockInBill_Lite()
        {
            MvarItemKey = "h_v_IF_POStockInBillList_Lite";
        }
    }
}
