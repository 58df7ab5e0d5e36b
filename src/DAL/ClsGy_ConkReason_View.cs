/*
 * Sets up the shared base view for Gy_ConkReason: title 包装箱 and a query of ID, number and name
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_ConkReason_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ConkReason_Model>
    {
        public ClsGy_ConkReason_View()
        {
            MvarItemKey = "Gy_ConkReason";
            MvarReportTitle = "包装箱";
            SQLName = "Select HItemID,HNumber,HName from Gy_ConkReason order by HNumber";
        }
    }
}
