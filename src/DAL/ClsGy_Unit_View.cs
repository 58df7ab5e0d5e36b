/*
 * Sets the base view to read HItemID, HNumber and HName from Gy_Unit by HNumber.
 */
namespace DAL
{
    public class ClsGy_Unit_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Unit_Model>
    {
        public ClsGy_Unit_View()
        {
            MvarItemKey = "Gy_Unit";
            MvarReportTitle = "单位";
            SQLName = "Select HItemID,HNumber,HName from Gy_Unit order by HNumber";
        }
    }
}
