/*
 * Sets the inherited view to list h_v_IF_Group, reusing the Gy_Group model.
 */
namespace DAL
{
    public class ClsIF_Group_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Group_Model>
    {
        public ClsIF_Group_View()
        {
            MvarItemKey = "h_v_IF_Group";
            MvarReportTitle = "班组";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Group order by HNumber";
        }
    }
}
