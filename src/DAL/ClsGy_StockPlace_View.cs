using System.Data;
using Pub_Class;

namespace DAL
{
    public class ClsGy_StockPlace_View : DBUtility.ClsGy_Base_View
    {
        public Model.ClsGy_StockPlace_Model omodel = new Model.ClsGy_StockPlace_Model();
        public ClsGy_StockPlace_View()
        {
            MvarItemKey = "Gy_StockPlace";
            MvarReportTitle = "仓位";
            SQLName = "Select HItemID,HNumber,HName from Gy_StockPlace order by HNumber";
        }

        public override bool GetInfo(DataSet ds)
        {
            DataRow oRow = ds.Tables[0].Rows[0];
            omodel = new Model.ClsGy_StockPlace_Model();
            omodel.HItemID = ClsPub.isLong(oRow["HItemID"]);
            omodel.HNumber = ClsPub.isStrNull(oRow["HNumber"]);
            omodel.HName = ClsPub.isStrNull(oRow["HName"]);
            return true;
        }
    }
}
