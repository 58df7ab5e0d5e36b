/*
 * Sets the base view fields so that Gy_Project rows are listed by HNumber.
 */
namespace DAL
{
    public class ClsGy_Project_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Project_Model>
    {
        public ClsGy_Project_View()
        {
            MvarItemKey = "Gy_Project";
            MvarReportTitle = "项目";
            SQLName = "Select HItemID,HNumber,HName from Gy_Project order by HNumber";
        }
    }
}
