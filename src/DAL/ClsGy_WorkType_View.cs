/*
 * Sets the key, title and listing query for Gy_WorkType, with rows ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_WorkType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_WorkType_Model>
    {
        public ClsGy_WorkType_View()
        {
            MvarItemKey = "Gy_WorkType";
            MvarReportTitle = "工种";
            SQLName = "Select HItemID,HNumber,HName from Gy_WorkType order by HNumber";
        }
    }
}
