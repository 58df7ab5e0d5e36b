/*
 * Sets the base view fields so that its listing reads HItemID, HNumber and HName from
 * Gy_EquipMent, sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_EquipMent_View : DBUtility.ClsGy_Base_View<Model.ClsGy_EquipMent_Model>
    {
        public ClsGy_EquipMent_View()
        {
            MvarItemKey = "Gy_EquipMent";
            MvarReportTitle = "设备";
            SQLName = "Select HItemID,HNumber,HName from Gy_EquipMent order by HNumber";
        }
    }
}
