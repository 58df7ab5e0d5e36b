/*
 * Routes the bill to a shared saver: SaveK3 with h_p_K3_SavePOStockInBill, or SaveCLD as form
 * STK_InStock with details under FInStockEntry. The plain and order-based cloud routes differ only
 * in the procedure that supplies the JSON rows.
 */
namespace BLL
{
    public partial class ClsKf_POStockInBill
    {
        private bool SavePOStockInBill_K3(Model.ClsKf_POStockInBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveK3("h_p_K3_SavePOStockInBill", oMain, sHSourceType, "外购入库单", ref sErrMsg);
        }

        private bool SavePOStockInBill_CLD(Model.ClsKf_POStockInBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveCLD("h_p_Kf_GetPOStockInBill_CLD", oMain, "STK_InStock", "FInStockEntry", "外购入库单", ref sErrMsg);
        }

        private bool SavePOStockInBill_POOrder_CLD(Model.ClsKf_POStockInBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveCLD("h_p_Kf_GetPOStockInBill_POOrder_CLD", oMain, "STK_InStock", "FInStockEntry", "外购入库单", ref sErrMsg);
        }
    }
}
