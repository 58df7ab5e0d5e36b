/*
 * Sets the inherited view to select HItemID, HNumber and HName from Gy_QCCheckItem by HNumber.
 */
namespace DAL
{
    public class ClsGy_QCCheckItem_View : DBUtility.ClsGy_Base_View<Model.ClsGy_QCCheckItem_Model>
    {
        public ClsGy_QCCheckItem_View()
        {
            MvarItemKey = "Gy_QCCheckItem";
            MvarReportTitle = "检验项目";
            SQLName = "Select HItemID,HNumber,HName from Gy_QCCheckItem order by HNumber";
        }
    }
}
