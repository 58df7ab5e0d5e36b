using System.Data;

namespace DAL
{
    public class ClsIF_Warehouse_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Warehouse_Model>
    {
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        public ClsIF_Warehouse_View()
        {
            MvarItemKey = "h_v_IF_Warehouse";
            MvarReportTitle = "仓库";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Warehouse order by HNumber";
        }

        public DataSet GetList(string sWhere)
        {
            return oCn.RunProcReturn("Select * from " + MvarItemKey + " Where 1=1 " + sWhere, MvarItemKey);
        }
    }
}
