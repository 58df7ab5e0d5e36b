/*
 * Routes the bill to a shared saver. SaveK3 runs h_p_K3_SaveEntrustInBill; SaveCLD reads rows from
 * h_p_Kf_GetEntrustInBill_CLD and saves them as form STK_InStock, with details under
 * FInStockEntry.
 */
namespace BLL
{
    public partial class ClsKf_EntrustInBill
    {
        private bool SaveEntrustInBill_K3(Model.ClsKf_EntrustInBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveK3("h_p_K3_SaveEntrustInBill", oMain, sHSourceType, "委外入库单", ref sErrMsg);
        }

        private bool SaveEntrustInBill_CLD(Model.ClsKf_EntrustInBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveCLD("h_p_Kf_GetEntrustInBill_CLD", oMain, "STK_InStock", "FInStockEntry", "委外入库单", ref sErrMsg);
        }
    }
}
