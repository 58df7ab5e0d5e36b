/*
 * Sets the base view key, title and listing query for Gy_QCCheckClass, with rows ordered by
 * HNumber.
 */
namespace DAL
{
    public class ClsGy_QCCheckClass_View : DBUtility.ClsGy_Base_View<Model.ClsGy_QCCheckClass_Model>
    {
        public ClsGy_QCCheckClass_View()
        {
            MvarItemKey = "Gy_QCCheckClass";
            MvarReportTitle = "检验类别";
            SQLName = "Select HItemID,HNumber,HName from Gy_QCCheckClass order by HNumber";
        }
    }
}
