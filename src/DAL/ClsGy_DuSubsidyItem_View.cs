using System.Data;
using Pub_Class;

namespace DAL
{
    public class ClsGy_DuSubsidyItem_View : DBUtility.ClsGy_Base_View
    {
        public Model.ClsGy_DuSubsidyItem_Model omodel = new Model.ClsGy_DuSubsidyItem_Model();
        public ClsGy_DuSubsidyItem_View()
        {
            MvarItemKey = "Gy_DuSubsidyItem";
            MvarReportTitle = "补贴项目";
            SQLName = "Select HItemID,HNumber,HName from Gy_DuSubsidyItem order by HNumber";
        }

        public override bool GetInfo(DataSet ds)
        {
            DataRow oRow = ds.Tables[0].Rows[0];
            omodel = new Model.ClsGy_DuSubsidyItem_Model();
            omodel.HItemID = ClsPub.isLong(oRow["HItemID"]);
            omodel.HNumber = ClsPub.isStrNull(oRow["HNumber"]);
            omodel.HName = ClsPub.isStrNull(oRow["HName"]);
            return true;
        }
    }
}
