/*
 * Sets the base view to select HItemID, HNumber and HName from Gy_TechnologyParameter, with rows
 * sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_TechnologyParameter_View : DBUtility.ClsGy_Base_View<Model.ClsGy_TechnologyParameter_Model>
    {
        public ClsGy_TechnologyParameter_View()
        {
            MvarItemKey = "Gy_TechnologyParameter";
            MvarReportTitle = "工艺参数";
            SQLName = "Select HItemID,HNumber,HName from Gy_TechnologyParameter order by HNumber";
        }
    }
}
