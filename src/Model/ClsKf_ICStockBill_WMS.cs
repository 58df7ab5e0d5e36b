/*
 * Only data, no behavior: supplier, department, warehouse and stock place each appear as an ID
 * with number and/or name text, next to an HSPFlag bool and an owner ID and name. Strings start
 * empty, IDs at zero, and the flag false.
 */
namespace Model
{
    /// <summary>
    /// 扫码结果：条码类别（仓库、仓位、部门、源单条码）及带回单据的源单、供方、部门、仓库仓位
    /// </summary>
    public class ClsKf_ICStockBill_WMS
    {
        public string HBarType = "";
        public string HSourceBillNo = "";
        public string HSourceBillType = "";
        public long HSupID;
        public string HSupName = "";
        public long HDeptID;
        public string HDeptNumber = "";
        public string HDeptName = "";
        public long HWhID;
        public string HWhNumber = "";
        public string HWhName = "";
        public bool HSPFlag;
        public long HSPID;
        public string HSPNumber = "";
        public string HSPName = "";
        public long HOWNERID;
        public string HOWNERNAME = "";
    }
}
