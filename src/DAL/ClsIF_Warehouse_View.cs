using System.Data;
using Pub_Class;

namespace DAL
{
    public class ClsIF_Warehouse_View : DBUtility.ClsGy_Base_View
    {
        public Model.ClsGy_Warehouse_Model omodel = new Model.ClsGy_Warehouse_Model();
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

        public override bool GetInfo(DataSet ds)
        {
            DataRow oRow = ds.Tables[0].Rows[0];
            omodel = new Model.ClsGy_Warehouse_Model();
            omodel.HItemID = ClsPub.isLong(oRow["HItemID"]);
            omodel.HNumber = ClsPub.isStrNull(oRow["HNumber"]);
            omodel.HName = ClsPub.isStrNull(oRow["HName"]);
            return true;
        }
    }
}
