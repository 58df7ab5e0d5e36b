/*
 * Sets up the shared base view for Gy_Building: title 楼栋 and a query of ID, number and name
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_Building_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Building_Model>
    {
        public ClsGy_Building_View()
        {
            MvarItemKey = "Gy_Building";
            MvarReportTitle = "楼栋";
            SQLName = "Select HItemID,HNumber,HName from Gy_Building order by HNumber";
        }
    }
}
