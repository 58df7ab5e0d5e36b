/*
 * Sets the inherited MvarItemKey to h_v_IF_WWPPBomBillList_Lite on construction; everything else
 * is inherited unchanged.
 */
namespace DAL
{
    /// <summary>
    /// 委外投料单（委外出库单的源单）
    /// </summary>
    public class Cls_S_IF_WWPPBomBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_WWPPBomBill_Lite()
        {
            MvarItemKey = "h_v_IF_WWPPBomBillList_Lite";
        }
    }
}
