/*
 * Sets the base view key, report title and SQL for Gy_ProcPriceRelaGroup, listing HItemID, HNumber
 * and HName by HNumber.
 */
namespace DAL
{
    public class ClsGy_ProcPriceRelaGroup_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ProcPriceRelaGroup_Model>
    {
        public ClsGy_ProcPriceRelaGroup_View()
        {
            MvarItemKey = "Gy_ProcPriceRelaGroup";
            MvarReportTitle = "工价关系组";
            SQLName = "Select HItemID,HNumber,HName from Gy_ProcPriceRelaGroup order by HNumber";
        }
    }
}
