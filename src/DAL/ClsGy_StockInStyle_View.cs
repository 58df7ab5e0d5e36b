/*
 * Sets the key, report title and SQL for Gy_StockInStyle, listing HItemID, HNumber and HName
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_StockInStyle_View : DBUtility.ClsGy_Base_View<Model.ClsGy_StockInStyle_Model>
    {
        public ClsGy_StockInStyle_View()
        {
            MvarItemKey = "Gy_StockInStyle";
            MvarReportTitle = "入库类型";
            SQLName = "Select HItemID,HNumber,HName from Gy_StockInStyle order by HNumber";
        }
    }
}
