/*
 * Sets the base view to list h_v_IF_Currency, which adds HExchangeRate to HItemID, HNumber and
 * HName.
 */
namespace DAL
{
    public class ClsIF_Currency_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Currency_Model>
    {
        public ClsIF_Currency_View()
        {
            MvarItemKey = "h_v_IF_Currency";
            MvarReportTitle = "币别";
            SQLName = "Select HItemID,HNumber,HName,HExchangeRate from h_v_IF_Currency order by HNumber";
        }
    }
}
