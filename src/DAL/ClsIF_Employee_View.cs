/*
 * Sets the base view to read h_v_IF_Employee, reusing the model that the Gy_Employee view uses.
 */
namespace DAL
{
    public class ClsIF_Employee_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Employee_Model>
    {
        public ClsIF_Employee_View()
        {
            MvarItemKey = "h_v_IF_Employee";
            MvarReportTitle = "职员";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Employee order by HNumber";
        }
    }
}
