/*
 * Sets the inherited view fields to list Gy_Shifts rows by HItemID, HNumber and HName.
 */
namespace DAL
{
    public class ClsGy_Shifts_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Shifts_Model>
    {
        public ClsGy_Shifts_View()
        {
            MvarItemKey = "Gy_Shifts";
            MvarReportTitle = "班次";
            SQLName = "Select HItemID,HNumber,HName from Gy_Shifts order by HNumber";
        }
    }
}
