/*
 * Sets the inherited key, title and listing query for Gy_MaterType, with rows ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_MaterType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_MaterType_Model>
    {
        public ClsGy_MaterType_View()
        {
            MvarItemKey = "Gy_MaterType";
            MvarReportTitle = "物料类型";
            SQLName = "Select HItemID,HNumber,HName from Gy_MaterType order by HNumber";
        }
    }
}
