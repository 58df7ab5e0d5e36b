/*
 * Sets the base view to read HItemID, HNumber and HName from Gy_Safety by HNumber.
 */
namespace DAL
{
    public class ClsGy_Safety_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Safety_Model>
    {
        public ClsGy_Safety_View()
        {
            MvarItemKey = "Gy_Safety";
            MvarReportTitle = "安全项目";
            SQLName = "Select HItemID,HNumber,HName from Gy_Safety order by HNumber";
        }
    }
}
