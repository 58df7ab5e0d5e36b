using System.Data;
using SQLHelper;

namespace DAL
{
    public class ClsGy_AreaSet_View : DBUtility.ClsGy_Base_View<Model.ClsGy_AreaSet_Model>
    {
        public ClsGy_AreaSet_View()
        {
            MvarItemKey = "Gy_AreaSet";
            MvarReportTitle = "区域";
            SQLName = "Select HItemID,HNumber,HName from Gy_AreaSet order by HNumber";
        }

        public bool GetInfoByName(string sName)
        {
            return GetInfoBy("HName", sName);
        }

        public bool GetInfoByNumber(string sNumber)
        {
            return GetInfoBy("HNumber", sNumber);
        }

        private bool GetInfoBy(string sCol, string sValue)
        {
            DataSet ds = new ClsCN().RunParamReturn("Select * from Gy_AreaSet Where " + sCol + "=@p0", MvarItemKey, ref Pub_Class.ClsPub.sExeReturnInfo, sValue);
            return ds != null && ds.Tables[0].Rows.Count > 0 && GetInfo(ds);
        }
    }
}
