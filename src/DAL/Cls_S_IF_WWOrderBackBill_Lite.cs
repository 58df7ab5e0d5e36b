/*
 * Sets the inherited MvarItemKey to h_v_IF_WWOrderBackBillList_Lite when constructed; all other
 * behavior comes from the base class.
 */
namespace DAL
{
    /// <summary>
    /// 委外订单（委外退库单的源单）
    /// </summary>
    public class Cls_S_IF_WWOrderBackBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_WWOrderBackBill_Lite()
        {
            MvarItemKey = "h_v_IF_WWOrderBackBillList_Lite";
        }
    }
}
