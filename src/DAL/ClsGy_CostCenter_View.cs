/*
 * Sets up the shared base view for Gy_CostCenter: title 成本中心 and a query of ID, number and name
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_CostCenter_View : DBUtility.ClsGy_Base_View<Model.ClsGy_CostCenter_Model>
    {
        public ClsGy_CostCenter_View()
        {
            MvarItemKey = "Gy_CostCenter";
            MvarReportTitle = "成本中心";
            SQLName = "Select HItemID,HNumber,HName from Gy_CostCenter order by HNumber";
        }
    }
}
