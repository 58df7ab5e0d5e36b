/*
 * Sets the base view to read HItemID, HNumber and HName from Gy_MaterTrait, sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_MaterTrait_View : DBUtility.ClsGy_Base_View<Model.ClsGy_MaterTrait_Model>
    {
        public ClsGy_MaterTrait_View()
        {
            MvarItemKey = "Gy_MaterTrait";
            MvarReportTitle = "物料特性";
            SQLName = "Select HItemID,HNumber,HName from Gy_MaterTrait order by HNumber";
        }
    }
}
