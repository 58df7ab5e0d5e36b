/*
 * Writes the scan buffer table KF_PonderationBillMain_Temp for barcode stock bills, covering
 * single barcodes, whole pallets, source-bill lines, change-box bills, stocktake book rows and
 * manual line quantities, and checks a barcode against the bill and against stock before it is
 * scanned. The single and pallet inserts take their bill, warehouse and source fields from the
 * public oModel, so the caller fills oModel before calling AddNew, AddNew_Source or the pallet
 * methods. Rows belong to a bill through HInterID and HBillType and stay in the table until
 * deleted; UpDateByRelationInterID marks them once the bill is saved. Every query goes through
 * Get, and a null DataSet is treated as failure.
 */
using System;
using System.Data;

namespace DAL
{
    /// <summary>
    /// 条码出入库临时表（KF_PonderationBillMain_Temp）的写入：扫入条码、托盘、源单行、盘点、常规数量，及删除
    /// </summary>
    public class ClsKF_PonderationBillMain_Temp_Ctl
    {
        /// <summary>
        /// Input for Insert and InsertPack; it is read at call time, so its fields must be set
        /// before each AddNew call.
        /// </summary>
        public Model.ClsKF_PonderationBillMain_Temp oModel = new Model.ClsKF_PonderationBillMain_Temp();
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        private const string Cols = "HInterID,HBillNo,HBillType,HMaker,HMaterID,HAuxPropID,HErpClsID,HQty,HQtyMust,HBarCode,HBatchNo,HMTONo,HWhID,HStockPlaceID,"
            + "HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType,HRedBlueFlag,HPieceQty,HSTOCKORGID,HOWNERID";

        private DataSet Get(string sSql, ref string sErrMsg, params object[] oValues)
        {
            // Every query passes this table name, whatever tables the SQL actually touches; a null
            // result means the statement failed.
            return oCn.RunParamReturn(sSql, "KF_PonderationBillMain_Temp", ref sErrMsg, oValues);
        }

        private bool Run(string sSql, ref string sErrMsg, params object[] oValues)
        {
            return Get(sSql, ref sErrMsg, oValues) != null;
        }

        private bool Run(string sSql, params object[] oValues)
        {
            // Overload without an error argument: the message is left in the static
            // ClsPub.sExeReturnInfo, the same field the view classes and ClsUser use.
            return Get(sSql, ref Pub_Class.ClsPub.sExeReturnInfo, oValues) != null;
        }

        private bool Exists(string sSql, params object[] oValues)
        {
            DataSet ds = Get(sSql, ref Pub_Class.ClsPub.sExeReturnInfo, oValues);
            // A failed query counts as a match, so IsBarCode and IsBarCode_Pack, which negate
            // this, report the barcode as already scanned, and AddNew_More_ChangGui takes the
            // update path.
            return ds == null || ds.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 插入 oModel，数量为 dQty
        /// </summary>
        private bool Insert(double dQty, ref string sErrMsg)
        {
            Model.ClsKF_PonderationBillMain_Temp o = oModel;
            // Values follow Cols order; only HQty comes from dQty, while HQtyMust and everything
            // else are taken from oModel.
            return Run("insert into KF_PonderationBillMain_Temp (" + Cols + ") values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21)", ref sErrMsg,
                o.HInterID, o.HBillNo, o.HBillType, o.HMaker, o.HMaterID, o.HAuxPropID, o.HErpClsID, dQty, o.HQtyMust, o.HBarCode, o.HBatchNo, o.HMTONo, o.HWhID, o.HStockPlaceID,
                o.HSourceInterID, o.HSourceEntryID, o.HSourceBillNo, o.HSourceBillType, o.HRedBlueFlag, o.HPieceQty, o.HSTOCKORGID, o.HOWNERID);
        }

        /// <summary>
        /// 托盘条码：插入托盘上的每个条码（Gy_BarCodeBill.HPackBarCode 为该托盘），单据、仓库仓位、源单取自 oModel
        /// </summary>
        private bool InsertPack(ref string sErrMsg)
        {
            Model.ClsKF_PonderationBillMain_Temp o = oModel;
            // oModel.HBarCode is the pallet code here; this first read only tells an empty pallet
            // apart from a failed read.
            DataSet ds = Get("Select HBarCode from Gy_BarCodeBill Where HPackBarCode=@p0", ref sErrMsg, o.HBarCode);
            // Read failure: returns false with sErrMsg as Get left it.
            if (ds == null)
            {
                return false;
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                sErrMsg = "托盘上没有条码！";
                return false;
            }
            // Per-barcode fields (material, aux property, ERP class, quantity, batch, MTO) come
            // from Gy_BarCodeBill, HPieceQty is fixed at 1 and the rest comes from oModel; @p14 is
            // the pallet code, so parameter numbers do not follow Cols positions.
            return Run("insert into KF_PonderationBillMain_Temp (" + Cols + ") select @p0,@p1,@p2,@p3,HMaterID,HAuxPropID,HErpClsID,HQty,@p4,HBarCode,HBatchNo,HMTONo,@p5,@p6,"
                + "@p7,@p8,@p9,@p10,@p11,1,@p12,@p13 from Gy_BarCodeBill Where HPackBarCode=@p14 order by HBarCode", ref sErrMsg,
                o.HInterID, o.HBillNo, o.HBillType, o.HMaker, o.HQtyMust, o.HWhID, o.HStockPlaceID, o.HSourceInterID, o.HSourceEntryID, o.HSourceBillNo, o.HSourceBillType,
                o.HRedBlueFlag, o.HSTOCKORGID, o.HOWNERID, o.HBarCode);
        }

        /// <summary>
        /// true：托盘上的条码都还没扫入本单
        /// </summary>
        public bool IsBarCode_Pack(string sBarCode, long HInterID, string sBillType)
        {
            // Joins this bill's rows to barcodes packed on pallet sBarCode, so one scanned barcode
            // of the pallet is enough to make the result false.
            return !Exists("Select 1 from KF_PonderationBillMain_Temp t join Gy_BarCodeBill b on b.HBarCode=t.HBarCode and b.HPackBarCode=@p0"
                + " Where t.HInterID=@p1 and t.HBillType=@p2 and t.HQty<>0", sBarCode, HInterID, sBillType);
        }

        /// <summary>
        /// true：该条码还没扫入本单（盘点带出的账存行不算）
        /// </summary>
        public bool IsBarCode(string sBarCode, long HInterID, int HErpClsID, string sBillType)
        {
            // HQty<>0 also lets a line zeroed by AddNew_Clear_ChangGui count as not scanned.
            return !Exists("Select 1 from KF_PonderationBillMain_Temp Where HBarCode=@p0 and HInterID=@p1 and HBillType=@p2 and HQty<>0", sBarCode, HInterID, sBillType);
        }

        /// <summary>
        /// 出库类单据（保存时检查库存的那些）
        /// </summary>
        private static readonly string[] OutBillTypes = { "1204", "1205", "1206", "1211", "1239", "1245", "1248", "1246" };

        /// <summary>
        /// 条码收发前按库存检查：货从库存出（入库单红字、出库单蓝字）时数量不能超过条码库存；货入库时唯一条码已在库存中不能再收
        /// </summary>
        public bool IsBarCode(string sBarCode, string sBillType, bool sRedBlueFlag, ref double sQty, ref string sErrMsg)
        {
            // Red flips direction: for bill type 1204 blue gives true != false = out, red gives
            // true != true = in; a type not in OutBillTypes marked red gives false != true = out.
            bool bOut = (Array.IndexOf(OutBillTypes, sBillType) >= 0) != sRedBlueFlag;
            // The aggregate always returns one row, with 0 when the barcode has no stock; the
            // subquery counts Gy_BarCodeBill records of this barcode with the unique-barcode type,
            // reusing @p0.
            DataSet ds = Get("Select ifnull(sum(HQty),0),(Select count(*) from Gy_BarCodeBill Where HBarCode=@p0 and HBarCodeType='唯一条码') from KF_ICInventory_BarCode Where HBarCode=@p0", ref sErrMsg, sBarCode);
            if (ds == null)
            {
                return false;
            }
            double dStock = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[0][0]);
            // Example: stock 5 and sQty 8 fail with a message showing 5; sQty 5 passes.
            if (bOut && sQty > dStock)
            {
                sErrMsg = "条码库存不足，库存数量：" + dStock.ToString() + "！";
                return false;
            }
            // Receiving is refused only for a unique-type barcode that already has positive stock;
            // other barcodes may be received again.
            if (!bOut && dStock > 0 && Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0][1]) > 0)
            {
                sErrMsg = "条码已在库存中，请勿重复入库！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts oModel as it stands, with HQty from the model.
        /// </summary>
        public bool AddNew(ref string sErrMsg)
        {
            return Insert(oModel.HQty, ref sErrMsg);
        }

        /// <summary>
        /// Same as AddNew, but sQty replaces oModel.HQty.
        /// </summary>
        public bool AddNew_sQty(double sQty, ref string sErrMsg)
        {
            return Insert(sQty, ref sErrMsg);
        }

        /// <summary>
        /// Both pallet entry points go through InsertPack with the pallet code in oModel.HBarCode.
        /// </summary>
        public bool AddNew_More(ref string sErrMsg)
        {
            return InsertPack(ref sErrMsg);
        }

        public bool AddNew_More_Select(ref string sErrMsg)
        {
            return InsertPack(ref sErrMsg);
        }

        public bool AddNew_Source(ref string sErrMsg)
        {
            return Insert(oModel.HQty, ref sErrMsg);
        }

        /// <summary>
        /// sQty 为扫码时输入的数量（0 为未输入）；oModel.HQty 是调用方按条码数量和库存定下的数量，不超过 sQty
        /// </summary>
        public bool AddNew_Source(double sQty, ref string sErrMsg)
        {
            // Example: sQty 3 with HQty 5 inserts 3, sQty 8 inserts 5, and sQty 0 (nothing typed)
            // inserts 5.
            return Insert(sQty > 0 ? Math.Min(sQty, oModel.HQty) : oModel.HQty, ref sErrMsg);
        }

        /// <summary>
        /// 带入源单的各行作为本单应收发的明细（已带入的行不重复）
        /// </summary>
        public bool AddNew_Source(long HInterID, string HBillNo, string HBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueFlag, ref string sErrMsg)
        {
            // Empty maker, zero planned quantity and plan mode 0, so the proportional mode is off.
            return AddNew_Source_MateOut(HInterID, HBillNo, HBillType, sSourceBillNo, sSourceBillType, sRedBlueFlag, "", 0, 0, ref sErrMsg);
        }

        /// <summary>
        /// 同 AddNew_Source；sPlanMode 为 1 时每行按计划数量 sPPQty 占源单数量的比例带入
        /// </summary>
        public bool AddNew_Source_MateOut(long HInterID, string HBillNo, string HBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueFlag, string sMaker, double sPPQty, long sPlanMode, ref string sErrMsg)
        {
            // The flag becomes true only for the exact text 红字, so any other value is sent as
            // blue; the work is done by the stored procedure and only its success is known here.
            return Run("exec h_p_KF_PonderationBillMain_Temp_AddSource @p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8", ref sErrMsg,
                HInterID, HBillNo, HBillType, sMaker, sSourceBillNo, sSourceBillType, sRedBlueFlag == "红字", sPPQty, sPlanMode);
        }

        /// <summary>
        /// 把换箱单（sInterID、sBillNo）扫入的条码带入本单，源单为 sSourceBillNo
        /// </summary>
        public bool AddNew_Source_ChangeBox(long HInterID, string HBillNo, string HBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueFlag, long sInterID, string sBillNo, string sMaker, ref string sErrMsg)
        {
            // Each barcode row of the change-box bill becomes a row here with HQtyMust equal to
            // its scanned HQty, and its own HInterID and HItemID as the source IDs; barcodes
            // already present in this bill, even with zero quantity, are skipped.
            return Run("insert into KF_PonderationBillMain_Temp (" + Cols + ") select @p0,@p1,@p2,@p3,HMaterID,HAuxPropID,HErpClsID,HQty,HQty,HBarCode,HBatchNo,HMTONo,HWhID,HStockPlaceID,"
                + "HInterID,HItemID,@p4,@p5,@p6,HPieceQty,HSTOCKORGID,HOWNERID from KF_PonderationBillMain_Temp s Where s.HInterID=@p7 and s.HBillNo=@p8 and s.HBarCode<>''"
                + " and not exists (Select 1 from KF_PonderationBillMain_Temp t Where t.HInterID=@p0 and t.HBillType=@p2 and t.HBarCode=s.HBarCode)", ref sErrMsg,
                HInterID, HBillNo, HBillType, sMaker, sSourceBillNo, sSourceBillType, sRedBlueFlag == "红字", sInterID, sBillNo);
        }

        /// <summary>
        /// 盘点：带入仓库（仓位为 0 时整个仓库）中每个有库存的条码，账存数量为 HQtyMust，实存待扫
        /// </summary>
        public bool AddNew_CheckStock(long HInterID, string HBillNo, string sBillType, long HWHID, long HSPID, ref string sErrMsg)
        {
            // HQty is not in the column list, so it gets the table's default; the warehouse must
            // match exactly, while HSPID 0 takes every place. Barcodes already present are
            // skipped, so a repeated call adds only new stock rows.
            return Run("insert into KF_PonderationBillMain_Temp (HInterID,HBillNo,HBillType,HMaterID,HAuxPropID,HQtyMust,HBarCode,HBatchNo,HMTONo,HWhID,HStockPlaceID)"
                + " select @p0,@p1,@p2,HMaterID,HAuxPropID,HQty,HBarCode,HBatchNo,HMTONo,HWHID,HSPID from KF_ICInventory_BarCode i Where HWHID=@p3 and (@p4=0 or HSPID=@p4) and HQty>0"
                + " and not exists (Select 1 from KF_PonderationBillMain_Temp t Where t.HInterID=@p0 and t.HBillType=@p2 and t.HBarCode=i.HBarCode)", ref sErrMsg,
                HInterID, HBillNo, sBillType, HWHID, HSPID);
        }

        /// <summary>
        /// 常规（不扫码）数量：明细行（见 View.LineWhere）中条码为 sBarCode 的数量改为 sQty，没有时照该明细行新增一行
        /// </summary>
        public bool AddNew_More_ChangGui(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long HWhID, long HSPID, long HSCWhID, long HSCSPID, string HBatchNo, long HSourceInterID, long HSourceEntryID, string sBarCode, string sBillType, double sQty, ref string sErrMsg)
        {
            // Positions 0..11 are the LineWhere parameters, 12 the barcode and 13 the quantity;
            // the same array goes to all three statements so the numbering stays the same.
            object[] oLine = { HInterID, sBillType, HMaterID, HAuxPropID, HMTONo, HWhID, HSPID, HSCWhID, HSCSPID, HBatchNo, HSourceInterID, HSourceEntryID, sBarCode, sQty };
            if (Exists("Select 1 from KF_PonderationBillMain_Temp Where " + ClsKF_PonderationBillMain_Temp_View.LineWhere + " and HBarCode=@p12", oLine))
            {
                // Sets the quantity rather than adding to it, so typing 4 twice leaves 4.
                return Run("update KF_PonderationBillMain_Temp set HQty=@p13 Where " + ClsKF_PonderationBillMain_Temp_View.LineWhere + " and HBarCode=@p12", ref sErrMsg, oLine);
            }
            // Copies the line's oldest row (lowest HItemID) with the new barcode and quantity, so
            // the new row keeps the line's bill, source and HQtyMust; when the line has no rows,
            // nothing is inserted.
            return Run("insert into KF_PonderationBillMain_Temp (" + Cols + ",HSCWHID,HSCSPID) select HInterID,HBillNo,HBillType,HMaker,HMaterID,HAuxPropID,HErpClsID,@p13,HQtyMust,@p12,"
                + "HBatchNo,HMTONo,HWhID,HStockPlaceID,HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType,HRedBlueFlag,HPieceQty,HSTOCKORGID,HOWNERID,HSCWHID,HSCSPID"
                + " from KF_PonderationBillMain_Temp Where " + ClsKF_PonderationBillMain_Temp_View.LineWhere + " order by HItemID limit 1", ref sErrMsg, oLine);
        }

        /// <summary>
        /// 清除常规数量：明细行中条码为 sBarCode 的数量归 0
        /// </summary>
        public bool AddNew_Clear_ChangGui(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long HWhID, long HSPID, long HSCWhID, long HSCSPID, string HBatchNo, long HSourceInterID, long HSourceEntryID, string sBarCode, string sBillType, double sQty, ref string sErrMsg)
        {
            // Keeps the row with quantity 0, so the line still shows and IsBarCode treats the
            // barcode as not scanned.
            return Run("update KF_PonderationBillMain_Temp set HQty=0 Where " + ClsKF_PonderationBillMain_Temp_View.LineWhere + " and HBarCode=@p12", ref sErrMsg,
                HInterID, sBillType, HMaterID, HAuxPropID, HMTONo, HWhID, HSPID, HSCWhID, HSCSPID, HBatchNo, HSourceInterID, HSourceEntryID, sBarCode);
        }

        /// <summary>
        /// 单据保存后，其临时行关联到该单据
        /// </summary>
        public bool UpDateByRelationInterID(long HInterID, string sBillType)
        {
            // HRelationInterID becomes the row's own nonzero HInterID, which drops the bill from
            // the view's unsaved lists that filter on HRelationInterID=0.
            return Run("update KF_PonderationBillMain_Temp set HRelationInterID=HInterID Where HInterID=@p0 and HBillType=@p1", HInterID, sBillType);
        }

        public bool DeleteBillList(long HInterID)
        {
            // Removes every row of the bill, whatever its bill type.
            return Run("Delete from KF_PonderationBillMain_Temp Where HInterID=@p0", HInterID);
        }

        public bool DeleteByBarCode(long HInterID, string sBarCode, string sBillType)
        {
            // Removes every row of that barcode in this bill, whether scanned or brought in as a
            // stocktake row.
            return Run("Delete from KF_PonderationBillMain_Temp Where HInterID=@p0 and HBarCode=@p1 and HBillType=@p2", HInterID, sBarCode, sBillType);
        }

        public bool DeleteByInterIDAndSource(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long HSourceInterID, long HSourceEntryID, string sBillType)
        {
            // Matches the source line and material but not warehouse, place or batch, so it clears
            // that source line across all of them.
            return Run("Delete from KF_PonderationBillMain_Temp Where HInterID=@p0 and HMaterID=@p1 and HAuxPropID=@p2 and HMTONo=@p3 and HSourceInterID=@p4 and HSourceEntryID=@p5 and HBillType=@p6",
                HInterID, HMaterID, HAuxPropID, HMTONo, HSourceInterID, HSourceEntryID, sBillType);
        }
    }
}
