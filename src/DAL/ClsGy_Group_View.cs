/*
 * Sets the inherited view fields so that Gy_Group rows are listed by HItemID, HNumber and HName.
 */
namespace DAL
{
    public class ClsGy_Group_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Group_Model>
    {
        public ClsGy_Group_View()
        {
            MvarItemKey = "Gy_Group";
            MvarReportTitle = "班组";
            SQLName = "Select HItemID,HNumber,HName from Gy_Group order by HNumber";
        }
    }
}
