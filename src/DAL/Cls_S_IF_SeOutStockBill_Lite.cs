/*
 * Sets the inherited MvarItemKey to h_v_IF_SeOutStockBillList_Lite when constructed; all other
 * behavior comes from the base class.
 */
namespace DAL
{
    /// <summary>
    /// 发货通知单（销售出库单的源单）
    /// </summary>
    public class Cls_S_IF_SeOutStockBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_SeOutStockBill_Lite()
        {
            MvarItemKey = "h_v_IF_SeOutStockBillList_Lite";
        }
    }
}
