/*
 * Sets the inherited view to read HItemID, HNumber and HName from Gy_MouldType, sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_MouldType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_MouldType_Model>
    {
        public ClsGy_MouldType_View()
        {
            MvarItemKey = "Gy_MouldType";
            MvarReportTitle = "模具类别";
            SQLName = "Select HItemID,HNumber,HName from Gy_MouldType order by HNumber";
        }
    }
}
