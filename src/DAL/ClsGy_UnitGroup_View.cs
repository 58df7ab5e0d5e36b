/*
 * Sets the key, title and listing query of the base view for Gy_UnitGroup, ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_UnitGroup_View : DBUtility.ClsGy_Base_View<Model.ClsGy_UnitGroup_Model>
    {
        public ClsGy_UnitGroup_View()
        {
            MvarItemKey = "Gy_UnitGroup";
            MvarReportTitle = "单位组";
            SQLName = "Select HItemID,HNumber,HName from Gy_UnitGroup order by HNumber";
        }
    }
}
