/*
 * Sets the base view to list Gy_Material with an extra HModel column after HItemID, HNumber and
 * HName.
 */
namespace DAL
{
    public class ClsGy_Material_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Material_Model>
    {
        public ClsGy_Material_View()
        {
            MvarItemKey = "Gy_Material";
            MvarReportTitle = "物料";
            SQLName = "Select HItemID,HNumber,HName,HModel from Gy_Material order by HNumber";
        }
    }
}
