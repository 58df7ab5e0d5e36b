/*
 * Sets the non-generic base view to list HItemID, HNumber and HName from Gy_WorkStation.
 */
namespace DAL
{
    public class ClsGy_WorkStation_View : DBUtility.ClsGy_Base_View
    {
        public ClsGy_WorkStation_View()
        {
            MvarItemKey = "Gy_WorkStation";
            MvarReportTitle = "工作站";
            SQLName = "Select HItemID,HNumber,HName from Gy_WorkStation order by HNumber";
        }
    }
}
