/*
 * Sets the inherited view to read HItemID, HNumber and HName from Gy_RepairType, ordered by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_RepairType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_RepairType_Model>
    {
        public ClsGy_RepairType_View()
        {
            MvarItemKey = "Gy_RepairType";
            MvarReportTitle = "维修类型";
            SQLName = "Select HItemID,HNumber,HName from Gy_RepairType order by HNumber";
        }
    }
}
