using System.Data;
using Pub_Class;

namespace DAL
{
    public class ClsGy_VirtualWarehouse_View : DBUtility.ClsGy_Base_View
    {
        public Model.ClsGy_VirtualWarehouse_Model omodel = new Model.ClsGy_VirtualWarehouse_Model();
        public ClsGy_VirtualWarehouse_View()
        {
            MvarItemKey = "Gy_VirtualWarehouse";
            MvarReportTitle = "虚拟仓库";
            SQLName = "Select HItemID,HNumber,HName from Gy_VirtualWarehouse order by HNumber";
        }

        public override bool GetInfo(DataSet ds)
        {
            DataRow oRow = ds.Tables[0].Rows[0];
            omodel = new Model.ClsGy_VirtualWarehouse_Model();
            omodel.HItemID = ClsPub.isLong(oRow["HItemID"]);
            omodel.HNumber = ClsPub.isStrNull(oRow["HNumber"]);
            omodel.HName = ClsPub.isStrNull(oRow["HName"]);
            return true;
        }
    }
}
