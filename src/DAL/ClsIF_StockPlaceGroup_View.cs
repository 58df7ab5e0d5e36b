/*
 * Configures the shared list view for stock place groups: item ID, number and name from
 * h_v_IF_StockPlaceGroup, ordered by number.
 */
namespace DAL
{
    public class ClsIF_StockPlaceGroup_View : DBUtility.ClsGy_Base_View<Model.ClsGy_StockPlaceGroup_Model>
    {
        public ClsIF_StockPlaceGroup_View()
        {
            MvarItemKey = "h_v_IF_StockPlaceGroup";
            MvarReportTitle = "库位组";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_StockPlaceGroup order by HNumber";
        }
    }
}
