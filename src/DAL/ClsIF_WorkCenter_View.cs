/*
 * Configures the shared list view for production lines: item ID, number and name from
 * h_v_IF_WorkCenter, ordered by number.
 */
namespace DAL
{
    public class ClsIF_WorkCenter_View : DBUtility.ClsGy_Base_View<Model.ClsGy_WorkCenter_Model>
    {
        public ClsIF_WorkCenter_View()
        {
            MvarItemKey = "h_v_IF_WorkCenter";
            MvarReportTitle = "生产线";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_WorkCenter order by HNumber";
        }
    }
}
