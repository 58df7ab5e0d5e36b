/*
 * Sets the key, title and SQL of the base view for Gy_Holiday, with rows sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_Holiday_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Holiday_Model>
    {
        public ClsGy_Holiday_View()
        {
            MvarItemKey = "Gy_Holiday";
            MvarReportTitle = "节假日";
            SQLName = "Select HItemID,HNumber,HName from Gy_Holiday order by HNumber";
        }
    }
}
