/*
 * Points the source-bill list base at view h_v_IF_EntrustOutBillList_Lite through MvarItemKey.
 */
namespace DAL
{
    /// <summary>
    /// 委外出库单（委外退料单的源单）
    /// </summary>
    public class Cls_S_IF_EntrustOutBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_EntrustOutBill_Lite()
        {
            MvarItemKey = "h_v_IF_EntrustOutBillList_Lite";
        }
    }
}
