/*
 * Points the source-bill list base at view h_v_IF_ProductInBillList_Lite through MvarItemKey.
 */
namespace DAL
{
    /// <summary>
    /// 产品入库单（产品退库单的源单）
    /// </summary>
    public class Cls_S_IF_ProductInBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_ProductInBill_Lite()
        {
            MvarItemKey = "h_v_IF_ProductInBillList_Lite";
        }
    }
}
