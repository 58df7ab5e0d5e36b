/*
 * Sets up the base view for Gy_Car: title 车辆 and an ID, number and name query sorted by number.
 */
namespace DAL
{
    public class ClsGy_Car_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Car_Model>
    {
        public ClsGy_Car_View()
        {
            MvarItemKey = "Gy_Car";
            MvarReportTitle = "车辆";
            SQLName = "Select HItemID,HNumber,HName from Gy_Car order by HNumber";
        }
    }
}
