/*
 * Holds one record's ID, number and name; both strings start empty.
 */
namespace Model
{
    public class ClsGy_ArchivesArk_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
    }
}
