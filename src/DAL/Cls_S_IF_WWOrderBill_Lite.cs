/*
 * Sets the inherited MvarItemKey to h_v_IF_WWOrderBillList_Lite on construction; everything else
 * is inherited unchanged.
 */
namespace DAL
{
    /// <summary>
    /// 委外订单（委外入库单的源单）
    /// </summary>
    public class Cls_S_IF_WWOrderBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_WWOrderBill_Lite()
        {
            MvarItemKey = "h_v_IF_WWOrderBillList_Lite";
        }
    }
}
