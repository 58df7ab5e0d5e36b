/*
 * Sets the inherited MvarItemKey to h_v_KF_ChangeBoxBillList_Lite on construction; everything else
 * is inherited unchanged.
 */
namespace DAL
{
    /// <summary>
    /// 面板转换单
    /// </summary>
    public class Cls_S_KF_ChangeBoxBill_Lite : Cls_S_BillList_Lite
    {
        public Cls_S_KF_ChangeBoxBill_Lite()
        {
            MvarItemKey = "h_v_KF_ChangeBoxBillList_Lite";
        }
    }
}
