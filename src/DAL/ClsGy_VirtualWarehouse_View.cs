/*
 * Sets the key, title and listing query for Gy_VirtualWarehouse, returning three columns sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_VirtualWarehouse_View : DBUtility.ClsGy_Base_View<Model.ClsGy_VirtualWarehouse_Model>
    {
        public ClsGy_VirtualWarehouse_View()
        {
            MvarItemKey = "Gy_VirtualWarehouse";
            MvarReportTitle = "虚拟仓库";
            SQLName = "Select HItemID,HNumber,HName from Gy_VirtualWarehouse order by HNumber";
        }
    }
}
