/*
 * Sets the inherited view to read h_v_IF_Process, reusing the Gy_Process model.
 */
namespace DAL
{
    public class ClsIF_Process_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Process_Model>
    {
        public ClsIF_Process_View()
        {
            MvarItemKey = "h_v_IF_Process";
            MvarReportTitle = "工序";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Process order by HNumber";
        }
    }
}
