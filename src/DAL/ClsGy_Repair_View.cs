/*
 * Sets the base view to list HItemID, HNumber and HName from Gy_Repair.
 */
namespace DAL
{
    public class ClsGy_Repair_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Repair_Model>
    {
        public ClsGy_Repair_View()
        {
            MvarItemKey = "Gy_Repair";
            MvarReportTitle = "返修规则";
            SQLName = "Select HItemID,HNumber,HName from Gy_Repair order by HNumber";
        }
    }
}
