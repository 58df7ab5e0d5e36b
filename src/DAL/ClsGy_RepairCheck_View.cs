/*
 * Sets the key, title and SQL of the base view for Gy_RepairCheck, sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_RepairCheck_View : DBUtility.ClsGy_Base_View<Model.ClsGy_RepairCheck_Model>
    {
        public ClsGy_RepairCheck_View()
        {
            MvarItemKey = "Gy_RepairCheck";
            MvarReportTitle = "维修类别";
            SQLName = "Select HItemID,HNumber,HName from Gy_RepairCheck order by HNumber";
        }
    }
}
