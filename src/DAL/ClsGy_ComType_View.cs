/*
 * Sets up the base view for Gy_ComType: title 企业类型 and an ID, number and name query sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_ComType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ComType_Model>
    {
        public ClsGy_ComType_View()
        {
            MvarItemKey = "Gy_ComType";
            MvarReportTitle = "企业类型";
            SQLName = "Select HItemID,HNumber,HName from Gy_ComType order by HNumber";
        }
    }
}
