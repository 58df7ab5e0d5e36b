/*
 * Routes the bill to a shared saver. SaveK3 runs h_p_K3_SaveMateOutBill; SaveCLD reads rows from
 * h_p_Kf_GetMateOutBill_CLD and saves them as form PRD_PickMtrl, with details under FEntity.
 */
namespace BLL
{
    public partial class ClsKf_MateOutBill
    {
        private bool SaveMateOutBill_K3(Model.ClsKf_MateOutBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveK3("h_p_K3_SaveMateOutBill", oMain, sHSourceType, "领料出库单", ref sErrMsg);
        }

        private bool SaveMateOutBill_CLD(Model.ClsKf_MateOutBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveCLD("h_p_Kf_GetMateOutBill_CLD", oMain, "PRD_PickMtrl", "FEntity", "领料出库单", ref sErrMsg);
        }
    }
}
