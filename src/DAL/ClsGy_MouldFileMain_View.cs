/*
 * Sets the key, title and SQL of the base view for Gy_MouldFileMain, listing three columns ordered
 * by HNumber.
 */
namespace DAL
{
    public class ClsGy_MouldFileMain_View : DBUtility.ClsGy_Base_View<Model.ClsGy_MouldFileMain_Model>
    {
        public ClsGy_MouldFileMain_View()
        {
            MvarItemKey = "Gy_MouldFileMain";
            MvarReportTitle = "模具档案";
            SQLName = "Select HItemID,HNumber,HName from Gy_MouldFileMain order by HNumber";
        }
    }
}
