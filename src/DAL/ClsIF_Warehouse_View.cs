/*
 * Configures the shared list view for warehouses: item ID, number and name from h_v_IF_Warehouse,
 * ordered by number.
 */
namespace DAL
{
    public class ClsIF_Warehouse_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Warehouse_Model>
    {
        public ClsIF_Warehouse_View()
        {
            MvarItemKey = "h_v_IF_Warehouse";
            MvarReportTitle = "仓库";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Warehouse order by HNumber";
        }
    }
}
