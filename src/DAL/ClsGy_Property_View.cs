/*
 * Sets the inherited view to list HItemID, HNumber and HName from Gy_Property, sorted by HNumber.
 */
namespace DAL
{
    public class ClsGy_Property_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Property_Model>
    {
        public ClsGy_Property_View()
        {
            MvarItemKey = "Gy_Property";
            MvarReportTitle = "属性";
            SQLName = "Select HItemID,HNumber,HName from Gy_Property order by HNumber";
        }
    }
}
