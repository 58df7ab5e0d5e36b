/*
 * Sets the non-generic base view to list h_v_IF_Mould, including its HModel column.
 */
namespace DAL
{
    public class ClsIF_Mould_View : DBUtility.ClsGy_Base_View
    {
        public ClsIF_Mould_View()
        {
            MvarItemKey = "h_v_IF_Mould";
            MvarReportTitle = "模具";
            SQLName = "Select HItemID,HNumber,HName,HModel from h_v_IF_Mould order by HNumber";
        }
    }
}
