/*
 * Routes the bill to a shared saver. SaveK3 runs h_p_K3_SaveEntrustOutBill; SaveCLD reads rows
 * from h_p_Kf_GetEntrustOutBill_CLD and saves them as form SUB_PickMtrl, with details under
 * FEntity.
 */
namespace BLL
{
    public partial class ClsKf_EntrustOutBill
    {
        private bool SaveEntrustOutBill_K3(Model.ClsKf_EntrustOutBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveK3("h_p_K3_SaveEntrustOutBill", oMain, sHSourceType, "委外出库单", ref sErrMsg);
        }

        private bool SaveEntrustOutBill_CLD(Model.ClsKf_EntrustOutBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveCLD("h_p_Kf_GetEntrustOutBill_CLD", oMain, "SUB_PickMtrl", "FEntity", "委外出库单", ref sErrMsg);
        }
    }
}
