/*
 * Sets the inherited view fields to list HItemID, HNumber and HName from Gy_Duty, sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_Duty_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Duty_Model>
    {
        public ClsGy_Duty_View()
        {
            MvarItemKey = "Gy_Duty";
            MvarReportTitle = "职务";
            SQLName = "Select HItemID,HNumber,HName from Gy_Duty order by HNumber";
        }
    }
}
