/*
 * Sets the key, report title and listing query for Gy_Supplier, with rows sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_Supplier_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Supplier_Model>
    {
        public ClsGy_Supplier_View()
        {
            MvarItemKey = "Gy_Supplier";
            MvarReportTitle = "供应商";
            SQLName = "Select HItemID,HNumber,HName from Gy_Supplier order by HNumber";
        }
    }
}
