/*
 * Sets the key, report title and listing query for h_v_IF_SettleStyle, with rows sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsIF_SettleStyle_View : DBUtility.ClsGy_Base_View<Model.ClsGy_SettleStyle_Model>
    {
        public ClsIF_SettleStyle_View()
        {
            MvarItemKey = "h_v_IF_SettleStyle";
            MvarReportTitle = "结算方式";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_SettleStyle order by HNumber";
        }
    }
}
