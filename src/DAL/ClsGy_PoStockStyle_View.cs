/*
 * Sets the key, report title and SQL for Gy_PoStockStyle, so that the listing returns HItemID,
 * HNumber and HName.
 */
namespace DAL
{
    public class ClsGy_PoStockStyle_View : DBUtility.ClsGy_Base_View<Model.ClsGy_PoStockStyle_Model>
    {
        public ClsGy_PoStockStyle_View()
        {
            MvarItemKey = "Gy_PoStockStyle";
            MvarReportTitle = "采购方式";
            SQLName = "Select HItemID,HNumber,HName from Gy_PoStockStyle order by HNumber";
        }
    }
}
