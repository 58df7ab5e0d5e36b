namespace DAL
{
    /// <summary>
    /// 合箱单：表 Sc_PackUnionBillMain / Sub / Sub_Temp
    /// </summary>
    public class ClsSc_PackUnionBill : ClsSc_PackBill
    {
        public ClsSc_PackUnionBill()
            : base("Sc_PackUnionBill")
        {
        }
    }
}
