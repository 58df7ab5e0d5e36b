/*
 * Sets up the shared base view for Gy_ClassTimePrjGroup: title 班别方案组 and a query of ID, number and
 * name ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_ClassTimePrjGroup_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ClassTimePrjGroup_Model>
    {
        public ClsGy_ClassTimePrjGroup_View()
        {
            MvarItemKey = "Gy_ClassTimePrjGroup";
            MvarReportTitle = "班别方案组";
            SQLName = "Select HItemID,HNumber,HName from Gy_ClassTimePrjGroup order by HNumber";
        }
    }
}
