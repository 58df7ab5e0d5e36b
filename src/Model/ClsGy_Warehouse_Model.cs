/*
 * Item ID, number and name plus an HIsStockMgr flag, false by default.
 */
namespace Model
{
    public class ClsGy_Warehouse_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
        public bool HIsStockMgr;
    }
}
