/*
 * Sets the inherited view fields to select HItemID, HNumber and HName from Gy_Model by HNumber.
 */
namespace DAL
{
    public class ClsGy_Model_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Model_Model>
    {
        public ClsGy_Model_View()
        {
            MvarItemKey = "Gy_Model";
            MvarReportTitle = "机型";
            SQLName = "Select HItemID,HNumber,HName from Gy_Model order by HNumber";
        }
    }
}
