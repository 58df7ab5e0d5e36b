/*
 * Sets up the shared base view for Gy_ComScope: title 经营范围 and a query of ID, number and name
 * sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_ComScope_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ComScope_Model>
    {
        public ClsGy_ComScope_View()
        {
            MvarItemKey = "Gy_ComScope";
            MvarReportTitle = "经营范围";
            SQLName = "Select HItemID,HNumber,HName from Gy_ComScope order by HNumber";
        }
    }
}
