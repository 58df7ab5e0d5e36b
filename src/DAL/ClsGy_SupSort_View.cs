/*
 * Sets the inherited view to select HItemID, HNumber and HName from Gy_SupSort by HNumber.
 */
namespace DAL
{
    public class ClsGy_SupSort_View : DBUtility.ClsGy_Base_View<Model.ClsGy_SupSort_Model>
    {
        public ClsGy_SupSort_View()
        {
            MvarItemKey = "Gy_SupSort";
            MvarReportTitle = "供应商分类";
            SQLName = "Select HItemID,HNumber,HName from Gy_SupSort order by HNumber";
        }
    }
}
