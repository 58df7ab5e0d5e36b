/*
 * Sets the base view to list HItemID, HNumber and HName from Gy_Port, sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_Port_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Port_Model>
    {
        public ClsGy_Port_View()
        {
            MvarItemKey = "Gy_Port";
            MvarReportTitle = "港口";
            SQLName = "Select HItemID,HNumber,HName from Gy_Port order by HNumber";
        }
    }
}
