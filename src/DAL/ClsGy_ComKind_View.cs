/*
 * Sets up the base view for Gy_ComKind: title 企业性质 and an ID, number and name query sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_ComKind_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ComKind_Model>
    {
        public ClsGy_ComKind_View()
        {
            MvarItemKey = "Gy_ComKind";
            MvarReportTitle = "企业性质";
            SQLName = "Select HItemID,HNumber,HName from Gy_ComKind order by HNumber";
        }
    }
}
