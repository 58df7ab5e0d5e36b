/*
 * Sets the key, title and SQL of the base view for Gy_SecType, ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_SecType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_SecType_Model>
    {
        public ClsGy_SecType_View()
        {
            MvarItemKey = "Gy_SecType";
            MvarReportTitle = "二级类别";
            SQLName = "Select HItemID,HNumber,HName from Gy_SecType order by HNumber";
        }
    }
}
