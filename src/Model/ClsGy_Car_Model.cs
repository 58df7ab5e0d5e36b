/*
 * Holds one record's ID, number and name; strings start empty.
 */
namespace Model
{
    public class ClsGy_Car_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
    }
}
