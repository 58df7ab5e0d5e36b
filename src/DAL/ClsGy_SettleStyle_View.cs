/*
 * Sets the base view key, title and listing query for Gy_SettleStyle, with rows sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_SettleStyle_View : DBUtility.ClsGy_Base_View<Model.ClsGy_SettleStyle_Model>
    {
        public ClsGy_SettleStyle_View()
        {
            MvarItemKey = "Gy_SettleStyle";
            MvarReportTitle = "结算方式";
            SQLName = "Select HItemID,HNumber,HName from Gy_SettleStyle order by HNumber";
        }
    }
}
