/*
 * Sets the inherited view fields to select Gy_Room rows, ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_Room_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Room_Model>
    {
        public ClsGy_Room_View()
        {
            MvarItemKey = "Gy_Room";
            MvarReportTitle = "房间";
            SQLName = "Select HItemID,HNumber,HName from Gy_Room order by HNumber";
        }
    }
}
