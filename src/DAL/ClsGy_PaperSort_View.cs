/*
 * Sets the inherited view to select HItemID, HNumber and HName from Gy_PaperSort, ordered by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_PaperSort_View : DBUtility.ClsGy_Base_View<Model.ClsGy_PaperSort_Model>
    {
        public ClsGy_PaperSort_View()
        {
            MvarItemKey = "Gy_PaperSort";
            MvarReportTitle = "纸张类别";
            SQLName = "Select HItemID,HNumber,HName from Gy_PaperSort order by HNumber";
        }
    }
}
