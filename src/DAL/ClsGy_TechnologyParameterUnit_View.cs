/*
 * Sets the inherited view key, title and SQL for Gy_TechnologyParameterUnit, listing HItemID,
 * HNumber and HName ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_TechnologyParameterUnit_View : DBUtility.ClsGy_Base_View<Model.ClsGy_TechnologyParameterUnit_Model>
    {
        public ClsGy_TechnologyParameterUnit_View()
        {
            MvarItemKey = "Gy_TechnologyParameterUnit";
            MvarReportTitle = "工艺参数单位";
            SQLName = "Select HItemID,HNumber,HName from Gy_TechnologyParameterUnit order by HNumber";
        }
    }
}
