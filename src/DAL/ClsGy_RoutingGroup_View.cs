/*
 * Sets the key, report title and listing query for Gy_RoutingGroup, with HItemID, HNumber and
 * HName sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_RoutingGroup_View : DBUtility.ClsGy_Base_View<Model.ClsGy_RoutingGroup_Model>
    {
        public ClsGy_RoutingGroup_View()
        {
            MvarItemKey = "Gy_RoutingGroup";
            MvarReportTitle = "工艺路线组";
            SQLName = "Select HItemID,HNumber,HName from Gy_RoutingGroup order by HNumber";
        }
    }
}
