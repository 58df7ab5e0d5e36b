/*
 * Sets the base view to list HItemID, HNumber and HName from Gy_SupType.
 */
namespace DAL
{
    public class ClsGy_SupType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_SupType_Model>
    {
        public ClsGy_SupType_View()
        {
            MvarItemKey = "Gy_SupType";
            MvarReportTitle = "供应商类型";
            SQLName = "Select HItemID,HNumber,HName from Gy_SupType order by HNumber";
        }
    }
}
