/*
 * Sets the key, report title and SQL for Gy_PropertyType, reading HItemID, HNumber and HName by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_PropertyType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_PropertyType_Model>
    {
        public ClsGy_PropertyType_View()
        {
            MvarItemKey = "Gy_PropertyType";
            MvarReportTitle = "资产类别";
            SQLName = "Select HItemID,HNumber,HName from Gy_PropertyType order by HNumber";
        }
    }
}
