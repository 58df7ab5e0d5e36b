/*
 * Sets up the base view for Gy_Dorm: title 宿舍 and an ID, number and name query sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_Dorm_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Dorm_Model>
    {
        public ClsGy_Dorm_View()
        {
            MvarItemKey = "Gy_Dorm";
            MvarReportTitle = "宿舍";
            SQLName = "Select HItemID,HNumber,HName from Gy_Dorm order by HNumber";
        }
    }
}
