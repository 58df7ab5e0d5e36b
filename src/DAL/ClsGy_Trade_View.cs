/*
 * Sets the inherited view to list HItemID, HNumber and HName from Gy_Trade.
 */
namespace DAL
{
    public class ClsGy_Trade_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Trade_Model>
    {
        public ClsGy_Trade_View()
        {
            MvarItemKey = "Gy_Trade";
            MvarReportTitle = "行业";
            SQLName = "Select HItemID,HNumber,HName from Gy_Trade order by HNumber";
        }
    }
}
