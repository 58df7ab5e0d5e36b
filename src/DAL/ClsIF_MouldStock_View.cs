/*
 * Sets the inherited view to select HItemID, HNumber and HName from h_v_IF_MouldStock by HNumber.
 */
namespace DAL
{
    public class ClsIF_MouldStock_View : DBUtility.ClsGy_Base_View<Model.ClsGy_MouldStock_Model>
    {
        public ClsIF_MouldStock_View()
        {
            MvarItemKey = "h_v_IF_MouldStock";
            MvarReportTitle = "模具仓库";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_MouldStock order by HNumber";
        }
    }
}
