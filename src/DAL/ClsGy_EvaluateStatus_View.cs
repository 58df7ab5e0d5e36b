/*
 * Sets the inherited view to read HItemID, HNumber and HName from Gy_EvaluateStatus, with rows
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_EvaluateStatus_View : DBUtility.ClsGy_Base_View<Model.ClsGy_EvaluateStatus_Model>
    {
        public ClsGy_EvaluateStatus_View()
        {
            MvarItemKey = "Gy_EvaluateStatus";
            MvarReportTitle = "评估状态";
            SQLName = "Select HItemID,HNumber,HName from Gy_EvaluateStatus order by HNumber";
        }
    }
}
