/*
 * Sets the inherited view to select HItemID, HNumber and HName from h_v_IF_Department, sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsIF_Department_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Department_Model>
    {
        public ClsIF_Department_View()
        {
            MvarItemKey = "h_v_IF_Department";
            MvarReportTitle = "部门";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Department order by HNumber";
        }
    }
}
