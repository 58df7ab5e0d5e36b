/*
 * Sets up the shared base view for Gy_ClassTimePrj: title 班别方案 and a query of ID, number and name
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_ClassTimePrj_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ClassTimePrj_Model>
    {
        public ClsGy_ClassTimePrj_View()
        {
            MvarItemKey = "Gy_ClassTimePrj";
            MvarReportTitle = "班别方案";
            SQLName = "Select HItemID,HNumber,HName from Gy_ClassTimePrj order by HNumber";
        }
    }
}
