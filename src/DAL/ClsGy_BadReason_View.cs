/*
 * Sets up the shared base view for Gy_BadReason: title 不良项 and a query of ID, number and name
 * ordered by number.
 */
namespace DAL
{
    public class ClsGy_BadReason_View : DBUtility.ClsGy_Base_View<Model.ClsGy_BadReason_Model>
    {
        public ClsGy_BadReason_View()
        {
            MvarItemKey = "Gy_BadReason";
            MvarReportTitle = "不良项";
            SQLName = "Select HItemID,HNumber,HName from Gy_BadReason order by HNumber";
        }
    }
}
