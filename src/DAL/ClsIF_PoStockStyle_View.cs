/*
 * Sets the base view key, title and SQL for h_v_IF_PoStockStyle, with rows ordered by HNumber.
 */
namespace DAL
{
    public class ClsIF_PoStockStyle_View : DBUtility.ClsGy_Base_View<Model.ClsGy_PoStockStyle_Model>
    {
        public ClsIF_PoStockStyle_View()
        {
            MvarItemKey = "h_v_IF_PoStockStyle";
            MvarReportTitle = "采购方式";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_PoStockStyle order by HNumber";
        }
    }
}
