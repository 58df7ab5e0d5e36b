using Pub_Class;

namespace SQLHelper
{
    /// <summary>
    /// The main database, from section [K32Erp] of HXErp.ini in the application folder.
    /// </summary>
    public class ClsCN : ClsSqlHelper
    {
        public ClsCN()
            : base("K32Erp")
        {
        }
    }
}
