/*
 * Sets the inherited key, title and listing query for Gy_Energy, whose rows are ordered by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_Energy_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Energy_Model>
    {
        public ClsGy_Energy_View()
        {
            MvarItemKey = "Gy_Energy";
            MvarReportTitle = "能源";
            SQLName = "Select HItemID,HNumber,HName from Gy_Energy order by HNumber";
        }
    }
}
