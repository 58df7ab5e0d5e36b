/*
 * Sets up the shared base view for Gy_CheckToolsFileMain: title 检具档案 and a query of HItemID,
 * HNumber and HName ordered by number.
 */
namespace DAL
{
    public class ClsGy_CheckToolsFileMain_View : DBUtility.ClsGy_Base_View<Model.ClsGy_CheckToolsFileMain_Model>
    {
        public ClsGy_CheckToolsFileMain_View()
        {
            MvarItemKey = "Gy_CheckToolsFileMain";
            MvarReportTitle = "检具档案";
            SQLName = "Select HItemID,HNumber,HName from Gy_CheckToolsFileMain order by HNumber";
        }
    }
}
