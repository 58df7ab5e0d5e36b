/*
 * Base header that the empty stock bill header classes derive from; HDate is today's date at
 * construction, and the strings start empty.
 */
using System;

namespace Model
{
    /// <summary>
    /// 库存单据表头：保存到 ERP 时的单据内码、单号、日期、供应商、部门和制单人；明细是该单据的扫码记录
    /// </summary>
    public class ClsKf_ICStockBillMain
    {
        public long HInterID;
        public string HBillNo = "";
        public DateTime HDate = DateTime.Today;
        public long HSupID;
        public long HDeptID;
        public string HMaker = "";
    }
}
