/*
 * Sets up the base view for Gy_Collect: title 收款项目 and an ID, number and name query sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_Collect_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Collect_Model>
    {
        public ClsGy_Collect_View()
        {
            MvarItemKey = "Gy_Collect";
            MvarReportTitle = "收款项目";
            SQLName = "Select HItemID,HNumber,HName from Gy_Collect order by HNumber";
        }
    }
}
