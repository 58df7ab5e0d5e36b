/*
 * Sets the key, title and SQL of the base view for h_v_IF_Customer, ordered by HNumber.
 */
namespace DAL
{
    public class ClsIF_Customer_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Customer_Model>
    {
        public ClsIF_Customer_View()
        {
            MvarItemKey = "h_v_IF_Customer";
            MvarReportTitle = "客户";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Customer order by HNumber";
        }
    }
}
