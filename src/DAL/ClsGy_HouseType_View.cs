/*
 * Sets the inherited view to select HItemID, HNumber and HName from Gy_HouseType, ordered by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_HouseType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_HouseType_Model>
    {
        public ClsGy_HouseType_View()
        {
            MvarItemKey = "Gy_HouseType";
            MvarReportTitle = "房型";
            SQLName = "Select HItemID,HNumber,HName from Gy_HouseType order by HNumber";
        }
    }
}
