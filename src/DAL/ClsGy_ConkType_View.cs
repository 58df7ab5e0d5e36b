/*
 * Sets up the shared base view for Gy_ConkType: title 线种类 and a query of ID, number and name
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_ConkType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ConkType_Model>
    {
        public ClsGy_ConkType_View()
        {
            MvarItemKey = "Gy_ConkType";
            MvarReportTitle = "线种类";
            SQLName = "Select HItemID,HNumber,HName from Gy_ConkType order by HNumber";
        }
    }
}
