/*
 * Sets the base view to select HItemID, HNumber and HName from Gy_Source by HNumber.
 */
namespace DAL
{
    public class ClsGy_Source_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Source_Model>
    {
        public ClsGy_Source_View()
        {
            MvarItemKey = "Gy_Source";
            MvarReportTitle = "来源";
            SQLName = "Select HItemID,HNumber,HName from Gy_Source order by HNumber";
        }
    }
}
