using System.Data;
using Pub_Class;

namespace DAL
{
    public class ClsIF_MouldStock_View : DBUtility.ClsGy_Base_View
    {
        public Model.ClsGy_MouldStock_Model omodel = new Model.ClsGy_MouldStock_Model();
        public ClsIF_MouldStock_View()
        {
            MvarItemKey = "h_v_IF_MouldStock";
            MvarReportTitle = "模具仓库";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_MouldStock order by HNumber";
        }

        public override bool GetInfo(DataSet ds)
        {
            DataRow oRow = ds.Tables[0].Rows[0];
            omodel = new Model.ClsGy_MouldStock_Model();
            omodel.HItemID = ClsPub.isLong(oRow["HItemID"]);
            omodel.HNumber = ClsPub.isStrNull(oRow["HNumber"]);
            omodel.HName = ClsPub.isStrNull(oRow["HName"]);
            return true;
        }
    }
}
