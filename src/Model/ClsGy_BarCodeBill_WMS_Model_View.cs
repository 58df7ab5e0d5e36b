/*
 * Public fields mirror one barcode record; strings start empty and numbers at zero.
 * ClsGy_Base_View<T> can fill it field by field, matching fields to columns of the same name.
 */
namespace Model
{
    /// <summary>
    /// 条码档案一行（Gy_BarCodeBill），HinitQty 为源单行的应收发数量
    /// </summary>
    public class ClsGy_BarCodeBill_WMS_Model_View
    {
        public string HBarCode = "";
        public string HBarCodeType = "";
        public long HMaterID;
        public long HAuxPropID;
        public int HErpClsID;
        public double HQty;
        public double HinitQty;
        public string HBatchNo = "";
        public string HMTONo = "";
        public long HSTOCKORGID;
        public long HOWNERID;
        public long HSourceInterID;
        public long HSourceEntryID;
        public string HSourceBillNo = "";
    }
}
