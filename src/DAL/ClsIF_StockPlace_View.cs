/*
 * Lists stock places with their warehouse number and name, can narrow the list to one warehouse,
 * and can load one row by place and warehouse.
 */
namespace DAL
{
    public class ClsIF_StockPlace_View : DBUtility.ClsGy_Base_View<Model.ClsGy_StockPlace_Model>
    {
        public ClsIF_StockPlace_View()
        {
            MvarItemKey = "h_v_IF_StockPlace";
            MvarReportTitle = "仓位";
            SQLName = "Select HItemID,HNumber,HName,HWhNumber,HWhName from h_v_IF_StockPlace order by HNumber";
        }

        /// <summary>
        /// 只列出该仓库下的仓位
        /// </summary>
        public bool RefreshViewByWh(long HWhID)
        {
            // A long prints as plain digits, so the condition is concatenated without quoting; it
            // begins with and, like the other appended conditions in this layer.
            return RefreshView(" and HWHID=" + HWhID.ToString());
        }

        /// <summary>
        /// 同一仓位内码在不同仓库下是不同的行
        /// </summary>
        public bool GetInfoByID(long HSPID, long HWHID)
        {
            return GetInfoBySql("Select * from h_v_IF_StockPlace Where HItemID=@p0 and HWHID=@p1", HSPID, HWHID);
        }
    }
}
