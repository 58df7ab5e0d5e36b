/*
 * Sets the base view to list HItemID, HNumber and HName from Gy_Factory, ordered by HNumber.
 */
namespace DAL
{
    public class ClsGy_Factory_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Factory_Model>
    {
        public ClsGy_Factory_View()
        {
            MvarItemKey = "Gy_Factory";
            MvarReportTitle = "工厂";
            SQLName = "Select HItemID,HNumber,HName from Gy_Factory order by HNumber";
        }
    }
}
