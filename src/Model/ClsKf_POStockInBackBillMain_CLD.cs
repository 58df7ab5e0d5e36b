/*
 * Plain header fields only; HDate starts as today's date with zero time, and the strings start
 * empty.
 */
using System;

namespace Model
{
    /// <summary>
    /// 采购退料单（云）表头：单据内码、单号、日期和组织代码
    /// </summary>
    public class ClsKf_POStockInBackBillMain_CLD
    {
        public long HInterID;
        public string HBillNo = "";
        public DateTime HDate = DateTime.Today;
        public string HORGANIZATIONSNO = "";
    }
}
