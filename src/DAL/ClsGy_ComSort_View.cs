/*
 * Sets up the base view for Gy_ComSort: title 企业类别 and an ID, number and name query sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_ComSort_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ComSort_Model>
    {
        public ClsGy_ComSort_View()
        {
            MvarItemKey = "Gy_ComSort";
            MvarReportTitle = "企业类别";
            SQLName = "Select HItemID,HNumber,HName from Gy_ComSort order by HNumber";
        }
    }
}
