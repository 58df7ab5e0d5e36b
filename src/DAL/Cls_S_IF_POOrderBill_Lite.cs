/*
 * Points the source-bill list base at view h_v_IF_POOrderBillList_Lite through MvarItemKey.
 */
namespace DAL
{
    /// <summary>
    /// 采购订单（外购入库单的源单）
    /// </summary>
    public class Cls_S_IF_POOrderBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_POOrderBill_Lite()
        {
            MvarItemKey = "h_v_IF_POOrderBillList_Lite";
        }
    }
}
