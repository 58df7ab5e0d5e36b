/*
 * Sets up the shared base view for Gy_Customer: title 客户 and a query of ID, number and name
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_Customer_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Customer_Model>
    {
        public ClsGy_Customer_View()
        {
            MvarItemKey = "Gy_Customer";
            MvarReportTitle = "客户";
            SQLName = "Select HItemID,HNumber,HName from Gy_Customer order by HNumber";
        }
    }
}
