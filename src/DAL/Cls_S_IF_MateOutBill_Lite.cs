/*
 * Points the source-bill list base at view h_v_IF_MateOutBillList_Lite through MvarItemKey.
 */
namespace DAL
{
    /// <summary>
    /// 领料出库单（生产退料单的源单）
    /// </summary>
    public class Cls_S_IF_MateOutBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_MateOutBill_Lite()
        {
            MvarItemKey = "h_v_IF_MateOutBillList_Lite";
        }
    }
}
