/*
 * Sets up the shared base view for Gy_DotCheck: title 点检项目 and a query of ID, number and name
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_DotCheck_View : DBUtility.ClsGy_Base_View<Model.ClsGy_DotCheck_Model>
    {
        public ClsGy_DotCheck_View()
        {
            MvarItemKey = "Gy_DotCheck";
            MvarReportTitle = "点检项目";
            SQLName = "Select HItemID,HNumber,HName from Gy_DotCheck order by HNumber";
        }
    }
}
