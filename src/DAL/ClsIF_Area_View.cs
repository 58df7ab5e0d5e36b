/*
 * Sets the base view to read h_v_IF_Area rows, typed with the ClsGy_AreaSet_Model model.
 */
namespace DAL
{
    public class ClsIF_Area_View : DBUtility.ClsGy_Base_View<Model.ClsGy_AreaSet_Model>
    {
        public ClsIF_Area_View()
        {
            MvarItemKey = "h_v_IF_Area";
            MvarReportTitle = "区域";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Area order by HNumber";
        }
    }
}
