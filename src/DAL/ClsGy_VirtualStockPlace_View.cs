/*
 * Sets the base view to list HItemID, HNumber and HName from Gy_VirtualStockPlace, with rows
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_VirtualStockPlace_View : DBUtility.ClsGy_Base_View<Model.ClsGy_VirtualStockPlace_Model>
    {
        public ClsGy_VirtualStockPlace_View()
        {
            MvarItemKey = "Gy_VirtualStockPlace";
            MvarReportTitle = "虚拟库位";
            SQLName = "Select HItemID,HNumber,HName from Gy_VirtualStockPlace order by HNumber";
        }
    }
}
