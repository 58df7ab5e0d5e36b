/*
 * Sets the inherited view to read HItemID, HNumber and HName from Gy_WorkPayType, sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_WorkPayType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_WorkPayType_Model>
    {
        public ClsGy_WorkPayType_View()
        {
            MvarItemKey = "Gy_WorkPayType";
            MvarReportTitle = "工资类别";
            SQLName = "Select HItemID,HNumber,HName from Gy_WorkPayType order by HNumber";
        }
    }
}
