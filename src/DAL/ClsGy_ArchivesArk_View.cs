/*
 * Sets up the shared base view for Gy_ArchivesArk: title 档案柜 and a query of ID, number and name
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_ArchivesArk_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ArchivesArk_Model>
    {
        public ClsGy_ArchivesArk_View()
        {
            MvarItemKey = "Gy_ArchivesArk";
            MvarReportTitle = "档案柜";
            SQLName = "Select HItemID,HNumber,HName from Gy_ArchivesArk order by HNumber";
        }
    }
}
