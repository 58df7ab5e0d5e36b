/*
 * Sets up the shared base view for Gy_AreaSet, with title 区域 and an ID, number and name query
 * ordered by HNumber. The two lookups load one row by exact name or exact number through the base
 * GetInfoBySql, each with one bound parameter.
 */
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
            return GetInfoBySql("Select * from Gy_AreaSet Where HName=@p0", sName);
        }

        public bool GetInfoByNumber(string sNumber)
        {
            return GetInfoBySql("Select * from Gy_AreaSet Where HNumber=@p0", sNumber);
        }
    }
}
