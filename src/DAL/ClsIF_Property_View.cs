/*
 * Sets the base view to list h_v_IF_Property, reusing the Gy_Property model.
 */
namespace DAL
{
    public class ClsIF_Property_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Property_Model>
    {
        public ClsIF_Property_View()
        {
            MvarItemKey = "h_v_IF_Property";
            MvarReportTitle = "属性";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Property order by HNumber";
        }
    }
}
