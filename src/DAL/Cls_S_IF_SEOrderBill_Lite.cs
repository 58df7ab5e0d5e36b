/*
 * Sets the inherited MvarItemKey to h_v_IF_SEOrderBillList_Lite on construction; everything else
 * is inherited.
 */
namespace DAL
{
    /// <summary>
    /// 销售订单（销售出库单的源单）
    /// </summary>
    public class Cls_S_IF_SEOrderBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_SEOrderBill_Lite()
        {
            MvarItemKey = "h_v_IF_SEOrderBillList_Lite";
        }
    }
}
