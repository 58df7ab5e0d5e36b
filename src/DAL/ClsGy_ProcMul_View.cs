/*
 * Sets the inherited view to select HItemID, HNumber and HName from Gy_ProcMul.
 */
namespace DAL
{
    public class ClsGy_ProcMul_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ProcMul_Model>
    {
        public ClsGy_ProcMul_View()
        {
            MvarItemKey = "Gy_ProcMul";
            MvarReportTitle = "工序倍数";
            SQLName = "Select HItemID,HNumber,HName from Gy_ProcMul order by HNumber";
        }
    }
}
