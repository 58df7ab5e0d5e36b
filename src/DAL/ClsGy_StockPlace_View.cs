/*
 * Sets the base view to list Gy_StockPlace by HNumber, and adds a refresh that passes a warehouse
 * filter to RefreshView.
 */
namespace DAL
{
    public class ClsGy_StockPlace_View : DBUtility.ClsGy_Base_View<Model.ClsGy_StockPlace_Model>
    {
        public ClsGy_StockPlace_View()
        {
            MvarItemKey = "Gy_StockPlace";
            MvarReportTitle = "仓位";
            SQLName = "Select HItemID,HNumber,HName from Gy_StockPlace order by HNumber";
        }

        /// <summary>
        /// 只列出仓库 HWhID 下的仓位
        /// </summary>
        public bool RefreshViewByWh(long HWhID)
        {
            // The long id is appended as digits, so 12 yields " and HWHID=12"; RefreshView's
            // boolean result is returned unchanged.
            return RefreshView(" and HWHID=" + HWhID.ToString());
        }
    }
}
