/*
 * Plain data holder: long item ID, number and name; strings start empty.
 */
namespace Model
{
    public class ClsGy_QCCheckClass_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
    }
}
