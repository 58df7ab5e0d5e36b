/*
 * Carries one picked row as public fields: the two bill IDs, SPID, HAuxPropID, batch and bill
 * numbers, title, type, and the two dates held as strings.
 */
namespace DBUtility
{
    /// <summary>
    /// 选择窗口选中的一行
    /// </summary>
    public class BillSelect
    {
        public long BillMainID;
        public long BillSubID;
        public long SPID;
        public long HAuxPropID;
        public string BatchNo;
        public string BillNo;
        public string BillTitle;
        public string BillType;
        public string HProduceDate;
        public string HExpiryDate;
    }
}
