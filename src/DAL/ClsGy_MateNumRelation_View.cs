/*
 * Sets the key, report title and SQL for Gy_MateNumRelation, listing HItemID, HNumber and HName by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_MateNumRelation_View : DBUtility.ClsGy_Base_View<Model.ClsGy_MateNumRelation_Model>
    {
        public ClsGy_MateNumRelation_View()
        {
            MvarItemKey = "Gy_MateNumRelation";
            MvarReportTitle = "物料编码对照";
            SQLName = "Select HItemID,HNumber,HName from Gy_MateNumRelation order by HNumber";
        }
    }
}
