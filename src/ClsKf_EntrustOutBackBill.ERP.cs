/*
 * Saves this bill through ClsKf_ERPBill.SaveK3 with procedure h_p_K3_SaveEntrustOutBackBill; 委外退料单
 * only appears in error messages.
 */
namespace BLL
{
    public partial class ClsKf_EntrustOutBackBill
    {
        private bool SaveEntrustOutBackBill_K3(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveK3("h_p_K3_SaveEntrustOutBackBill", oMain, sHSourceType, "委外退料单", ref sErrMsg);
        }
    }
}
