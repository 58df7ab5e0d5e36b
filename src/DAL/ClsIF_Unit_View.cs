/*
 * Configures the shared list view for units: item ID, number and name from h_v_IF_Unit, ordered by
 * number.
 */
namespace DAL
{
    public class ClsIF_Unit_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Unit_Model>
    {
        public ClsIF_Unit_View()
        {
            MvarItemKey = "h_v_IF_Unit";
            MvarReportTitle = "单位";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Unit order by HNumber";
        }
    }
}
