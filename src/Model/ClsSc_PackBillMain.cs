/*
 * Base header that the Split, Double and Union header classes extend without adding fields; HDate
 * starts at today.
 */
using System;

namespace Model
{
    /// <summary>
    /// PDA 装箱单表头（拆箱、双箱、合箱共用）；HBarCode 为箱码
    /// </summary>
    public class ClsSc_PackBillMain
    {
        public long HInterID;
        public string HBillNo = "";
        public DateTime HDate = DateTime.Today;
        public string HBarCode = "";
        public string HMaker = "";
        public string HRemark = "";
    }
}
