/*
 * Holds one record's ID, number and name; strings default to empty.
 */
namespace Model
{
    public class ClsGy_CheckToolsFileMain_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
    }
}
