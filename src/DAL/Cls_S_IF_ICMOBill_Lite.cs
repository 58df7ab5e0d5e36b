/*
 * Points the source-bill list base at view h_v_IF_ICMOBillList_Lite through MvarItemKey.
 */
namespace DAL
{
    /// <summary>
    /// 生产任务单（产品入库单的源单）
    /// </summary>
    public class Cls_S_IF_ICMOBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_ICMOBill_Lite()
        {
            MvarItemKey = "h_v_IF_ICMOBillList_Lite";
        }
    }
}
