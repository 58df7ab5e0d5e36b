/*
 * ClsXt_SystemParameter.ShowBill fills these fields by reflection, matching each HKey to a field
 * name. A field must therefore stay public and keep its exact spelling, or its row stops loading.
 * Values stay strings and are never parsed.
 */
namespace Pub_Class
{
    /// <summary>
    /// 系统参数：字段名即 Xt_SystemParameter 的 HKey，没有该行时为空串
    /// </summary>
    public class ClsXt_SystemParameterMain
    {
        public string Kf_EntrustInBackBill_ERPMode = "";
        public string Kf_EntrustInBill_ERPMode = "";
        public string Kf_EntrustOutBackBill_ERPMode = "";
        public string Kf_EntrustOutBill_ERPMode = "";
        public string Kf_MateOutBackBill_ERPMode = "";
        public string Kf_MateOutBill_ERPMode = "";
        public string Kf_POStockInBackBill_ERPMode = "";
        public string Kf_POStockInBill_ERPMode = "";
        public string Kf_ProductInBackBill_ERPMode = "";
        public string Kf_MateOutBill_AutoBarCode = "";
        public string Kf_SellOutBill_MulSourceBill = "";
        public string WMS_OneKeyMode = "";
        public string WMS_CampanyName = "";
    }
}
