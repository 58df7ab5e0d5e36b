/*
 * Sets the base view to list HItemID, HNumber and HName from Gy_Process by HNumber.
 */
namespace DAL
{
    public class ClsGy_Process_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Process_Model>
    {
        public ClsGy_Process_View()
        {
            MvarItemKey = "Gy_Process";
            MvarReportTitle = "工序";
            SQLName = "Select HItemID,HNumber,HName from Gy_Process order by HNumber";
        }
    }
}
