/*
 * Points the source-bill list base at view h_v_IF_PPBomBackBillList_Lite through MvarItemKey.
 */
namespace DAL
{
    /// <summary>
    /// 生产投料单（生产退料单的源单）
    /// </summary>
    public class Cls_S_IF_PPBomBackList_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_IF_PPBomBackList_Lite()
        {
            MvarItemKey = "h_v_IF_PPBomBackBillList_Lite";
        }
    }
}
