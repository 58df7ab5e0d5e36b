/*
 * A flat row with no behavior holds the bill ID, number, type and maker; the material, auxiliary
 * property and HErpClsID; HQty, HQtyMust and a piece count; barcode, batch and HMTONo; warehouse
 * and stock place IDs; the source bill link; HRedBlueFlag; and the stock organization and owner
 * IDs.
 */
namespace Model
{
    /// <summary>
    /// 条码出入库临时表一行（KF_PonderationBillMain_Temp）
    /// </summary>
    public class ClsKF_PonderationBillMain_Temp
    {
        public long HInterID;
        public string HBillNo = "";
        public string HBillType = "";
        public string HMaker = "";
        public long HMaterID;
        public long HAuxPropID;
        public int HErpClsID;
        public double HQty;
        public double HQtyMust;
        public string HBarCode = "";
        public string HBatchNo = "";
        public string HMTONo = "";
        public long HWhID;
        public long HStockPlaceID;
        public long HSourceInterID;
        public long HSourceEntryID;
        public string HSourceBillNo = "";
        public string HSourceBillType = "";
        public bool HRedBlueFlag;
        public double HPieceQty;
        public long HSTOCKORGID;
        public long HOWNERID;
    }
}
