/*
 * Sets up the shared base view for Gy_ArchivesFloor: title 档案层 and a query of HItemID, HNumber and
 * HName ordered by number.
 */
namespace DAL
{
    public class ClsGy_ArchivesFloor_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ArchivesFloor_Model>
    {
        public ClsGy_ArchivesFloor_View()
        {
            MvarItemKey = "Gy_ArchivesFloor";
            MvarReportTitle = "档案层";
            SQLName = "Select HItemID,HNumber,HName from Gy_ArchivesFloor order by HNumber";
        }
    }
}
