/*
 * Sets up the shared base view for Gy_Bank: title 银行 and a query of ID, number and name sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_Bank_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Bank_Model>
    {
        public ClsGy_Bank_View()
        {
            MvarItemKey = "Gy_Bank";
            MvarReportTitle = "银行";
            SQLName = "Select HItemID,HNumber,HName from Gy_Bank order by HNumber";
        }
    }
}
