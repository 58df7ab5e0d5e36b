/*
 * Sets the inherited view to read HItemID, HNumber and HName from Gy_SupTarget, ordered by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_SupTarget_View : DBUtility.ClsGy_Base_View<Model.ClsGy_SupTarget_Model>
    {
        public ClsGy_SupTarget_View()
        {
            MvarItemKey = "Gy_SupTarget";
            MvarReportTitle = "供应商考核指标";
            SQLName = "Select HItemID,HNumber,HName from Gy_SupTarget order by HNumber";
        }
    }
}
