/*
 * Sets the key, title and listing SQL of the base view for Gy_ErrWorkPrice, selecting HItemID,
 * HNumber and HName.
 */
namespace DAL
{
    public class ClsGy_ErrWorkPrice_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ErrWorkPrice_Model>
    {
        public ClsGy_ErrWorkPrice_View()
        {
            MvarItemKey = "Gy_ErrWorkPrice";
            MvarReportTitle = "异常工价";
            SQLName = "Select HItemID,HNumber,HName from Gy_ErrWorkPrice order by HNumber";
        }
    }
}
