/*
 * Base scan row that the Split, Double and Union line classes extend unchanged.
 */
namespace Model
{
    /// <summary>
    /// PDA 装箱单扫描行（拆箱、双箱、合箱共用）
    /// </summary>
    public class ClsSc_PackBillSub
    {
        public long HInterID;
        public string HBarCode = "";
        public long HMaterID;
        public string HBatchNo = "";
        public double HQty;
    }
}
