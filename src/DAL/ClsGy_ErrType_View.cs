/*
 * Sets the inherited view fields to select HItemID, HNumber and HName from Gy_ErrType by HNumber.
 */
namespace DAL
{
    public class ClsGy_ErrType_View : DBUtility.ClsGy_Base_View<Model.ClsGy_ErrType_Model>
    {
        public ClsGy_ErrType_View()
        {
            MvarItemKey = "Gy_ErrType";
            MvarReportTitle = "异常类型";
            SQLName = "Select HItemID,HNumber,HName from Gy_ErrType order by HNumber";
        }
    }
}
