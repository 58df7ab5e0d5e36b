/*
 * Sets the inherited view to read HItemID, HNumber and HName from Gy_StockOutStyle, with rows
 * sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_StockOutStyle_View : DBUtility.ClsGy_Base_View<Model.ClsGy_StockOutStyle_Model>
    {
        public ClsGy_StockOutStyle_View()
        {
            MvarItemKey = "Gy_StockOutStyle";
            MvarReportTitle = "出库类型";
            SQLName = "Select HItemID,HNumber,HName from Gy_StockOutStyle order by HNumber";
        }
    }
}
