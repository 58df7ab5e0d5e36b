/*
 * Sets the base view to select HItemID, HNumber and HName from Gy_Employee, ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_Employee_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Employee_Model>
    {
        public ClsGy_Employee_View()
        {
            MvarItemKey = "Gy_Employee";
            MvarReportTitle = "职员";
            SQLName = "Select HItemID,HNumber,HName from Gy_Employee order by HNumber";
        }
    }
}
