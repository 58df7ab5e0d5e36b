/*
 * Sets the base view key, title and listing query for Gy_StockPlaceGroup, returning three columns
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_StockPlaceGroup_View : DBUtility.ClsGy_Base_View<Model.ClsGy_StockPlaceGroup_Model>
    {
        public ClsGy_StockPlaceGroup_View()
        {
            MvarItemKey = "Gy_StockPlaceGroup";
            MvarReportTitle = "库位组";
            SQLName = "Select HItemID,HNumber,HName from Gy_StockPlaceGroup order by HNumber";
        }
    }
}
