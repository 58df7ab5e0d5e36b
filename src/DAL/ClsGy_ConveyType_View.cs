/*
 * Sets up the shared base view for Gy_ConveyType: title 运输方式 and a query of ID, number and name
 * ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_ConveyType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ConveyType_Model>
    {
        public ClsGy_ConveyType_View()
        {
            MvarItemKey = "Gy_ConveyType";
            MvarReportTitle = "运输方式";
            SQLName = "Select HItemID,HNumber,HName from Gy_ConveyType order by HNumber";
        }
    }
}
