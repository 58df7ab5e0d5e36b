/*
 * Points the source-bill list base at view h_v_IF_POInStockBackBillList_Lite through MvarItemKey.
 */
namespace DAL
{
    /// <summary>
    /// 收料通知单（外购退料单的源单）
    /// </summary>
    public class Cls_S_IF_POInStockBackBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_POInStockBackBill_Lite()
        {
            MvarItemKey = "h_v_IF_POInStockBackBillList_Lite";
        }
    }
}
