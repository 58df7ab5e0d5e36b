/*
 * Sets the inherited view fields to read Gy_Post rows, ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_Post_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Post_Model>
    {
        public ClsGy_Post_View()
        {
            MvarItemKey = "Gy_Post";
            MvarReportTitle = "岗位";
            SQLName = "Select HItemID,HNumber,HName from Gy_Post order by HNumber";
        }
    }
}
