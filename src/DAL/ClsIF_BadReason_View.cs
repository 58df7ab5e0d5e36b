/*
 * Sets the inherited view to list HItemID, HNumber and HName from h_v_IF_BadReason by HNumber.
 */
namespace DAL
{
    public class ClsIF_BadReason_View : DBUtility.ClsGy_Base_View<Model.ClsGy_BadReason_Model>
    {
        public ClsIF_BadReason_View()
        {
            MvarItemKey = "h_v_IF_BadReason";
            MvarReportTitle = "不良项";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_BadReason order by HNumber";
        }
    }
}
