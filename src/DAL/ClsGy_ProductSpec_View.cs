/*
 * Sets the inherited view to select HItemID, HNumber and HName from Gy_ProductSpec, ordered by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_ProductSpec_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ProductSpec_Model>
    {
        public ClsGy_ProductSpec_View()
        {
            MvarItemKey = "Gy_ProductSpec";
            MvarReportTitle = "产品规格";
            SQLName = "Select HItemID,HNumber,HName from Gy_ProductSpec order by HNumber";
        }
    }
}
