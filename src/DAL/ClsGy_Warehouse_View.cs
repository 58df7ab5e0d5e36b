using System.Data;
using Pub_Class;

namespace DAL
{
    public class ClsGy_Warehouse_View : DBUtility.ClsGy_Base_View
    {
        public Model.ClsGy_Warehouse_Model omodel = new Model.ClsGy_Warehouse_Model();
        public ClsGy_Warehouse_View()
        {
            MvarItemKey = "Gy_Warehouse";
            MvarReportTitle = "仓库";
            SQLName = "Select HItemID,HNumber,HName from Gy_Warehouse order by HNumber";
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
