/*
 * Sets the inherited view to select HItemID, HNumber and HName from Gy_Maintain, ordered by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_Maintain_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Maintain_Model>
    {
        public ClsGy_Maintain_View()
        {
            MvarItemKey = "Gy_Maintain";
            MvarReportTitle = "保养项目";
            SQLName = "Select HItemID,HNumber,HName from Gy_Maintain order by HNumber";
        }
    }
}
