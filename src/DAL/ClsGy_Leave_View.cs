/*
 * Sets the base view fields to list Gy_Leave rows by HItemID, HNumber and HName.
 */
namespace DAL
{
    public class ClsGy_Leave_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Leave_Model>
    {
        public ClsGy_Leave_View()
        {
            MvarItemKey = "Gy_Leave";
            MvarReportTitle = "考勤类别";
            SQLName = "Select HItemID,HNumber,HName from Gy_Leave order by HNumber";
        }
    }
}
