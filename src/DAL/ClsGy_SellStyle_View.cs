/*
 * Sets the inherited view to select HItemID, HNumber and HName from Gy_SellStyle, ordered by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_SellStyle_View : DBUtility.ClsGy_Base_View<Model.ClsGy_SellStyle_Model>
    {
        public ClsGy_SellStyle_View()
        {
            MvarItemKey = "Gy_SellStyle";
            MvarReportTitle = "销售方式";
            SQLName = "Select HItemID,HNumber,HName from Gy_SellStyle order by HNumber";
        }
    }
}
