/*
 * Sets the base view to list h_v_IF_Material with HModel and adds a refresh that takes a
 * caller-built condition.
 */
namespace DAL
{
    public class ClsIF_Material_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Material_Model>
    {
        public ClsIF_Material_View()
        {
            MvarItemKey = "h_v_IF_Material";
            MvarReportTitle = "物料";
            SQLName = "Select HItemID,HNumber,HName,HModel from h_v_IF_Material order by HNumber";
        }

        /// <summary>
        /// 物料多时只列出满足条件的物料
        /// </summary>
        public bool RefreshViewForBig(string sWhere)
        {
            // sWhere goes to RefreshView unchanged, so the caller must supply text in the form
            // RefreshView expects.
            return RefreshView(sWhere);
        }
    }
}
