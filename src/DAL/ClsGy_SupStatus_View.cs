/*
 * Sets the key, title and SQL of the base view for Gy_SupStatus, sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_SupStatus_View : DBUtility.ClsGy_Base_View<Model.ClsGy_SupStatus_Model>
    {
        public ClsGy_SupStatus_View()
        {
            MvarItemKey = "Gy_SupStatus";
            MvarReportTitle = "供应商状态";
            SQLName = "Select HItemID,HNumber,HName from Gy_SupStatus order by HNumber";
        }
    }
}
