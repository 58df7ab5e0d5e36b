/*
 * Sets the inherited view to read HItemID, HNumber and HName from Gy_ProcPriceRela, with rows
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_ProcPriceRela_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ProcPriceRela_Model>
    {
        public ClsGy_ProcPriceRela_View()
        {
            MvarItemKey = "Gy_ProcPriceRela";
            MvarReportTitle = "工价关系";
            SQLName = "Select HItemID,HNumber,HName from Gy_ProcPriceRela order by HNumber";
        }
    }
}
