/*
 * Looks up one Gy_BarCodeBill row by exact barcode through the base GetInfoBySql. omodel_View
 * returns the base omodel, typed as the WMS view model, and the constructor sets only the item
 * key.
 */
namespace DAL
{
    /// <summary>
    /// 条码档案：按条码读一行到 omodel_View
    /// </summary>
    public class ClsGy_BarCodeBill_View : DBUtility.ClsGy_Base_View<Model.ClsGy_BarCodeBill_WMS_Model_View>
    {
        public ClsGy_BarCodeBill_View()
        {
            MvarItemKey = "Gy_BarCodeBill";
        }

        public Model.ClsGy_BarCodeBill_WMS_Model_View omodel_View
        {
            get { return omodel; }
        }

        public bool GetInfoByNumber_View(string sBarCode)
        {
            return GetInfoBySql("Select * from Gy_BarCodeBill Where HBarCode=@p0", sBarCode);
        }
    }
}
