/*
 * Configures the shared list view for suppliers: item ID, number and name from h_v_IF_Supplier,
 * ordered by number.
 */
namespace DAL
{
    public class ClsIF_Supplier_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Supplier_Model>
    {
        public ClsIF_Supplier_View()
        {
            MvarItemKey = "h_v_IF_Supplier";
            MvarReportTitle = "供应商";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Supplier order by HNumber";
        }
    }
}
