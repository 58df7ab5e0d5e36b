/*
 * Points the source-bill list base at view h_v_IF_PPBomBillList_Lite through MvarItemKey.
 */
namespace DAL
{
    /// <summary>
    /// 生产投料单（领料出库单的源单）
    /// </summary>
    public class Cls_S_IF_PPBomBillList_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_PPBomBillList_Lite()
        {
            MvarItemKey = "h_v_IF_PPBomBillList_Lite";
        }
    }
}
