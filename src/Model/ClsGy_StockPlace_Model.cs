/*
 * ID, number and name, plus a group ID and a warehouse ID, number and name; strings start empty.
 */
namespace Model
{
    public class ClsGy_StockPlace_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
        public long HSPGroupID;
        public long HWHID;
        public string HWhNumber = "";
        public string HWhName = "";
    }
}
