/*
 * Saves this bill through ClsKf_ERPBill.SaveK3 with procedure h_p_K3_SaveProductInBackBill; 产品退库单
 * only appears in error messages.
 */
namespace BLL
{
    public partial class ClsKf_ProductInBackBill
    {
        private bool SaveProductInBackBill_K3(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveK3("h_p_K3_SaveProductInBackBill", oMain, sHSourceType, "产品退库单", ref sErrMsg);
        }
    }
}
