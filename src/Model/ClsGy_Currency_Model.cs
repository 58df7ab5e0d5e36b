/*
 * Item ID, number and name plus a double exchange rate, initially zero.
 */
namespace Model
{
    public class ClsGy_Currency_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
        public double HExchangeRate;
    }
}
