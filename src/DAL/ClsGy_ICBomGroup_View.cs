/*
 * Sets the key, title and listing query for Gy_ICBomGroup, which selects three columns sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_ICBomGroup_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ICBomGroup_Model>
    {
        public ClsGy_ICBomGroup_View()
        {
            MvarItemKey = "Gy_ICBomGroup";
            MvarReportTitle = "BOM组";
            SQLName = "Select HItemID,HNumber,HName from Gy_ICBomGroup order by HNumber";
        }
    }
}
