/*
 * Sets up the shared base view for Gy_Department: title 部门 and a query of ID, number and name
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_Department_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Department_Model>
    {
        public ClsGy_Department_View()
        {
            MvarItemKey = "Gy_Department";
            MvarReportTitle = "部门";
            SQLName = "Select HItemID,HNumber,HName from Gy_Department order by HNumber";
        }
    }
}
