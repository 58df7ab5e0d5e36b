namespace DAL
{
    /// <summary>
    /// 拆箱单：表 Sc_PackSplitBillMain / Sub / Sub_Temp
    /// </summary>
    public class ClsSc_PackSplitBill : ClsSc_PackBill
    {
        public ClsSc_PackSplitBill()
            : base("Sc_PackSplitBill")
        {
        }
    }
}
