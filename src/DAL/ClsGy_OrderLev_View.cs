/*
 * Sets the base view key, title and listing query for Gy_OrderLev, with rows ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_OrderLev_View : DBUtility.ClsGy_Base_View<Model.ClsGy_OrderLev_Model>
    {
        public ClsGy_OrderLev_View()
        {
            MvarItemKey = "Gy_OrderLev";
            MvarReportTitle = "订单等级";
            SQLName = "Select HItemID,HNumber,HName from Gy_OrderLev order by HNumber";
        }
    }
}
