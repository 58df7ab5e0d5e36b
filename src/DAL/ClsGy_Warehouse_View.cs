/*
 * Sets the inherited view to select HItemID, HNumber and HName from Gy_Warehouse, ordered by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_Warehouse_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Warehouse_Model>
    {
        public ClsGy_Warehouse_View()
        {
            MvarItemKey = "Gy_Warehouse";
            MvarReportTitle = "仓库";
            SQLName = "Select HItemID,HNumber,HName from Gy_Warehouse order by HNumber";
        }
    }
}
