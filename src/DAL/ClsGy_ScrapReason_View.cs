/*
 * Sets the inherited view to list HItemID, HNumber and HName from Gy_ScrapReason, sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_ScrapReason_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ScrapReason_Model>
    {
        public ClsGy_ScrapReason_View()
        {
            MvarItemKey = "Gy_ScrapReason";
            MvarReportTitle = "报废原因";
            SQLName = "Select HItemID,HNumber,HName from Gy_ScrapReason order by HNumber";
        }
    }
}
