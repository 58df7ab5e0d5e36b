/*
 * Sets up the shared base view for Gy_DuSubsidyItem: title 补贴项目 and a query of HItemID, HNumber
 * and HName ordered by number.
 */
namespace DAL
{
    public class ClsGy_DuSubsidyItem_View : DBUtility.ClsGy_Base_View<Model.ClsGy_DuSubsidyItem_Model>
    {
        public ClsGy_DuSubsidyItem_View()
        {
            MvarItemKey = "Gy_DuSubsidyItem";
            MvarReportTitle = "补贴项目";
            SQLName = "Select HItemID,HNumber,HName from Gy_DuSubsidyItem order by HNumber";
        }
    }
}
