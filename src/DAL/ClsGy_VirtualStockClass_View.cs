/*
 * Sets the inherited view key, report title and SQL for Gy_VirtualStockClass, selecting HItemID,
 * HNumber and HName sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_VirtualStockClass_View : DBUtility.ClsGy_Base_View<Model.ClsGy_VirtualStockClass_Model>
    {
        public ClsGy_VirtualStockClass_View()
        {
            MvarItemKey = "Gy_VirtualStockClass";
            MvarReportTitle = "虚仓类别";
            SQLName = "Select HItemID,HNumber,HName from Gy_VirtualStockClass order by HNumber";
        }
    }
}
