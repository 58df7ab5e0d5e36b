/*
 * Sets the key, title and listing query of the base view for Gy_ProcComm, sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_ProcComm_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ProcComm_Model>
    {
        public ClsGy_ProcComm_View()
        {
            MvarItemKey = "Gy_ProcComm";
            MvarReportTitle = "工序说明";
            SQLName = "Select HItemID,HNumber,HName from Gy_ProcComm order by HNumber";
        }
    }
}
