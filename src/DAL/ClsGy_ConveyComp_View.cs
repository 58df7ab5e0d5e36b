/*
 * Sets up the shared base view for Gy_ConveyComp: title 运输公司 and a query of ID, number and name
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_ConveyComp_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ConveyComp_Model>
    {
        public ClsGy_ConveyComp_View()
        {
            MvarItemKey = "Gy_ConveyComp";
            MvarReportTitle = "运输公司";
            SQLName = "Select HItemID,HNumber,HName from Gy_ConveyComp order by HNumber";
        }
    }
}
