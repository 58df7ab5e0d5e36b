/*
 * Sets the key, title and listing query for Gy_ProdType, with rows sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_ProdType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ProdType_Model>
    {
        public ClsGy_ProdType_View()
        {
            MvarItemKey = "Gy_ProdType";
            MvarReportTitle = "产品类型";
            SQLName = "Select HItemID,HNumber,HName from Gy_ProdType order by HNumber";
        }
    }
}
