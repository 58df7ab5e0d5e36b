/*
 * Sets the base view key, title and SQL for Gy_WorkCenter, listing rows by HNumber.
 */
namespace DAL
{
    public class ClsGy_WorkCenter_View : DBUtility.ClsGy_Base_View<Model.ClsGy_WorkCenter_Model>
    {
        public ClsGy_WorkCenter_View()
        {
            MvarItemKey = "Gy_WorkCenter";
            MvarReportTitle = "生产线";
            SQLName = "Select HItemID,HNumber,HName from Gy_WorkCenter order by HNumber";
        }
    }
}
