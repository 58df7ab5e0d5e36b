using Pub_Class;

namespace SQLHelper
{
    /// <summary>
    /// The K3 ERP's database, from section [K3Erp] of HXErp.ini in the application folder.
    /// </summary>
    public class ClsCNK3 : ClsSqlHelper
    {
        public ClsCNK3()
            : base("K3Erp")
        {
        }
    }
}
