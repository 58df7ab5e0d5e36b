/*
 * Sets up the base view for Gy_CusType: title 客户类别 and an ID, number and name query sorted by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_CusType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_CusType_Model>
    {
        public ClsGy_CusType_View()
        {
            MvarItemKey = "Gy_CusType";
            MvarReportTitle = "客户类别";
            SQLName = "Select HItemID,HNumber,HName from Gy_CusType order by HNumber";
        }
    }
}
