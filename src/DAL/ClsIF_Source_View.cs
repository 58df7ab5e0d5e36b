/*
 * Sets the base view to list h_v_IF_Source, and adds lookups of a single entry by exact number or
 * exact name.
 */
namespace DAL
{
    public class ClsIF_Source_View : DBUtility.ClsGy_Base_View<Model.ClsGy_Source_Model>
    {
        public ClsIF_Source_View()
        {
            MvarItemKey = "h_v_IF_Source";
            MvarReportTitle = "来源";
            SQLName = "Select HItemID,HNumber,HName from h_v_IF_Source order by HNumber";
        }

        public bool GetInfoByNumber(string sNumber)
        {
            // Every column of rows where HNumber equals sNumber is selected, with sNumber supplied
            // as @p0; GetInfoBySql's result is returned.
            return GetInfoBySql("Select * from h_v_IF_Source Where HNumber=@p0", sNumber);
        }

        public bool GetInfoByName(string sName)
        {
            // Matches HName exactly against sName, which is passed as @p0, and returns
            // GetInfoBySql's boolean.
            return GetInfoBySql("Select * from h_v_IF_Source Where HName=@p0", sName);
        }
    }
}
