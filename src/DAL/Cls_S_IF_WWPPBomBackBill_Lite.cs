/*
 * Sets the inherited MvarItemKey to h_v_IF_WWPPBomBackBillList_Lite when constructed; all other
 * behavior comes from the base class.
 */
namespace DAL
{
    /// <summary>
    /// 委外投料单（委外退料单的源单）
    /// </summary>
    public class Cls_S_IF_WWPPBomBackBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_WWPPBomBackBill_Lite()
        {
            MvarItemKey = "h_v_IF_WWPPBomBackBillList_Lite";
        }
    }
}
