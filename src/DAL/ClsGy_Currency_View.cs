/*
 * Sets up the base view for Gy_Currency, with title 币别; its query returns HExchangeRate beside ID,
 * number and name, ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_Currency_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Currency_Model>
    {
        public ClsGy_Currency_View()
        {
            MvarItemKey = "Gy_Currency";
            MvarReportTitle = "币别";
            SQLName = "Select HItemID,HNumber,HName,HExchangeRate from Gy_Currency order by HNumber";
        }
    }
}
