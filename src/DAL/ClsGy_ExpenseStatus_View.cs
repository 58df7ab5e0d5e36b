/*
 * Sets the key, report title and listing query for Gy_ExpenseStatus, with rows ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_ExpenseStatus_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ExpenseStatus_Model>
    {
        public ClsGy_ExpenseStatus_View()
        {
            MvarItemKey = "Gy_ExpenseStatus";
            MvarReportTitle = "费用状态";
            SQLName = "Select HItemID,HNumber,HName from Gy_ExpenseStatus order by HNumber";
        }
    }
}
