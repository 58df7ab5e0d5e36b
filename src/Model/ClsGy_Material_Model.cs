/*
 * Data holder with item ID, number, name, HModel, a unit ID, number and name, plus HSubjoin and
 * HColor; strings start empty.
 */
namespace Model
{
    public class ClsGy_Material_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
        public string HModel = "";
        public long HUnitID;
        public string HUnitNumber = "";
        public string HUnitName = "";
        public string HSubjoin = "";
        public string HColor = "";
    }
}
