namespace DAL
{
    /// <summary>
    /// 双箱单：表 Sc_PackDoubleBillMain / Sub / Sub_Temp
    /// </summary>
    public class ClsSc_PackDoubleBill : ClsSc_PackBill
    {
        public ClsSc_PackDoubleBill()
            : base("Sc_PackDoubleBill")
        {
        }
    }
}
