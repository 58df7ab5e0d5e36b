/*
 * Reads the scan buffer and barcode stock for the barcode bill screens. It covers stock lookups by
 * barcode or material, the bill grouped into lines, per-line and per-barcode detail, unsaved bill
 * lists, stocktake differences and quantity checks made before a scan. A line is the group of rows
 * that share LineWhere's columns: LinesSql builds the groups, GetInfoByID_View and
 * GetInfoByID_View_Sum reuse it, and the Ctl class updates the same lines through LineWhere. The
 * availability checks subtract what this bill has already scanned, so they read the buffer and the
 * stock table together.
 */
using System.Data;

namespace DAL
{
    /// <summary>
    /// 条码出入库临时表及条码库存的查询；sWhere 为以 and 开头的附加条件
    /// </summary>
    public class ClsKF_PonderationBillMain_Temp_View
    {
        /// <summary>
        /// 一行明细（同物料、辅助属性、计划跟踪号、仓库仓位、调入仓库仓位、批次、源单行）的条件，参数 @p0..@p11
        /// </summary>
        internal const string LineWhere = " HInterID=@p0 and HBillType=@p1 and HMaterID=@p2 and HAuxPropID=@p3 and HMTONo=@p4 and HWhID=@p5 and HStockPlaceID=@p6"
            + " and HSCWHID=@p7 and HSCSPID=@p8 and HBatchNo=@p9 and HSourceInterID=@p10 and HSourceEntryID=@p11 ";
        /// <summary>
        /// The grouping key for one line: the LineWhere columns without HInterID and HBillType,
        /// which the queries fix separately.
        /// </summary>
        private const string LineCols = "HMaterID,HAuxPropID,HMTONo,HWhID,HStockPlaceID,HSCWHID,HSCSPID,HBatchNo,HSourceInterID,HSourceEntryID";
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();

        private DataSet Get(string sSql, params object[] oValues)
        {
            // Errors go to the static ClsPub.sExeReturnInfo; callers see only the returned
            // DataSet.
            return oCn.RunParamReturn(sSql, "KF_PonderationBillMain_Temp", ref Pub_Class.ClsPub.sExeReturnInfo, oValues);
        }

        /// <summary>
        /// 条码在库存中的行（仓库、仓位为 0 时不限）
        /// </summary>
        public DataSet Get_ICInventoryByBarCodeList(string sBarCode, long HWHID, long HSPID, string sWhere)
        {
            // sWhere is inserted as SQL text after the fixed conditions and carries no parameters
            // of its own.
            return Get("Select * from h_v_KF_ICInventory_BarCode Where HBarCode=@p0 and (@p1=0 or HWHID=@p1) and (@p2=0 or HSPID=@p2) " + sWhere, sBarCode, HWHID, HSPID);
        }

        /// <summary>
        /// 物料的库存（仓库为 0 时不限）
        /// </summary>
        public DataSet Get_ICInventoryByMaterID(long HMaterID, long HWhID, string sWhere)
        {
            return Get("Select * from h_v_KF_ICInventory_BarCode Where HMaterID=@p0 and (@p1=0 or HWHID=@p1) and HQty>0 " + sWhere, HMaterID, HWhID);
        }

        public DataSet GetICInventoryByBarCode_View(string sWhere)
        {
            // 1=1 lets sWhere start with and, or be empty.
            return Get("Select * from h_v_KF_ICInventoryByBarCode Where 1=1 " + sWhere);
        }

        public DataSet GetMaterByBarCode_View(string sWhere)
        {
            return Get("Select * from h_v_KF_MaterByBarCode Where 1=1 " + sWhere);
        }

        public DataSet GetICInventoryByBarCodeSP_View(string sWhere)
        {
            return Get("Select * from h_v_KF_ICInventory_BarCode Where 1=1 " + sWhere);
        }

        public DataSet GetMaterByBarCodeSP_View(string sWhere)
        {
            return Get("Select * from h_v_KF_MaterByBarCodeSP Where 1=1 " + sWhere);
        }

        /// <summary>
        /// 单据的明细：每行为一行明细（见 LineWhere），应收发数量与已扫数量；一个源单行分在几行时，其应收发数量只记在第一行
        /// </summary>
        public DataSet GetInfoByID_View(long HInterID, string sBillType, string sWhere)
        {
            // Only @p0 and @p1 are bound, so sWhere cannot use further parameters.
            return Get(LinesSql(sWhere), HInterID, sBillType);
        }

        private static string LinesSql(string sWhere)
        {
            // Rows sharing LineCols form one line; lines of the same source entry share a window
            // partition, and only the first by min(HItemID) shows max(HQtyMust). Example: source
            // entry 10/1 scanned into warehouses A (first HItemID 5) and B (first HItemID 9), each
            // with HQtyMust 100, shows 100 on A and 0 on B. With HSourceInterID 0 the partition
            // adds min(HItemID), so each line keeps its own figure. sum(HBarCode<>'') counts rows
            // that have a barcode.
            return "Select HInterID,HBillType," + LineCols + ",HSourceBillNo,HSourceBillType,物料代码,物料名称,规格型号,仓库,仓位,"
                + "if(row_number() over (partition by HSourceInterID,HSourceEntryID,if(HSourceInterID=0,min(HItemID),0) order by min(HItemID))=1,max(HQtyMust),0) 应收发数量,"
                + "sum(HQty) 实收发数量,sum(HBarCode<>'') 条码数 from h_v_KF_PonderationBillMain_Temp"
                + " Where HInterID=@p0 and HBillType=@p1 " + sWhere + " group by " + LineCols + " order by min(HItemID)";
        }

        /// <summary>
        /// 单据扫入的每个条码
        /// </summary>
        public DataSet GetInfoByIDDetails_View(long HInterID, string sBillType, string sWhere)
        {
            // Rows without a barcode, such as source-line placeholders, are left out.
            return Get("Select * from h_v_KF_PonderationBillMain_Temp Where HInterID=@p0 and HBillType=@p1 and HBarCode<>'' " + sWhere + " order by HItemID", HInterID, sBillType);
        }

        /// <summary>
        /// 按物料汇总单据的明细
        /// </summary>
        public DataSet GetInfoByID_View_Sum(long HInterID, string sBillType, string sWhere)
        {
            // Summing over LinesSql counts each source entry's required quantity once, because
            // only the first line of the entry carries it.
            return Get("Select HMaterID,HAuxPropID,HMTONo,物料代码,物料名称,规格型号,sum(应收发数量) 应收发数量,sum(实收发数量) 实收发数量,sum(条码数) 条码数 from ("
                + LinesSql(sWhere) + ") a group by HMaterID,HAuxPropID,HMTONo", HInterID, sBillType);
        }

        /// <summary>
        /// 一行明细（GetInfoByID_View 的一行）扫入的条码
        /// </summary>
        public DataSet GetBarCodeByID_View(long HInterID, string sBillType, long HMaterID, long HAuxPropID, string HMTONo, long HWhID, long HSPID, long HSCWhID, long HSCSPID, string HBatchNo, long HSourceInterID, long HSourceEntryID, string sWhere)
        {
            // Arguments follow LineWhere's @p0..@p11 order.
            return Get("Select * from h_v_KF_PonderationBillMain_Temp Where " + LineWhere + " and HBarCode<>'' " + sWhere + " order by HItemID",
                HInterID, sBillType, HMaterID, HAuxPropID, HMTONo, HWhID, HSPID, HSCWhID, HSCSPID, HBatchNo, HSourceInterID, HSourceEntryID);
        }

        /// <summary>
        /// 某类单据未保存的扫码单据
        /// </summary>
        public DataSet GetKf_PonderationBillMain_TempList(string sBillType, string sWhere)
        {
            // HRelationInterID=0 means UpDateByRelationInterID has not yet run for the bill; max
            // picks one bill number and maker per HInterID.
            return Get("Select HInterID,max(HBillNo) 单据号,max(HMaker) 制单人,sum(HBarCode<>'') 条码数,sum(HQty) 数量 from KF_PonderationBillMain_Temp"
                + " Where HBillType=@p0 and HRelationInterID=0 " + sWhere + " group by HInterID order by HInterID", sBillType);
        }

        /// <summary>
        /// 某类单据未保存的扫码条码，供换箱单选取（AddNew_Source_ChangeBox）
        /// </summary>
        public DataSet GetKf_PonderationBillMain_TempList_ChangeBox(string sBillType, string sWhere)
        {
            // HInterID and 单据号 here are the values AddNew_Source_ChangeBox takes as sInterID and
            // sBillNo.
            return Get("Select HInterID,HBillNo 单据号,HBarCode 条码,物料代码,物料名称,规格型号,HQty 数量,仓库,仓位 from h_v_KF_PonderationBillMain_Temp"
                + " Where HBillType=@p0 and HRelationInterID=0 and HBarCode<>'' " + sWhere + " order by HInterID,HItemID", sBillType);
        }

        /// <summary>
        /// 盘点：每个条码的账存（AddNew_CheckStock 取的库存）、实存（扫入）与差异
        /// </summary>
        public DataSet GetInfoByID_View_CheckStcok(long HInterID, string sBillType, string sWhere)
        {
            // The stocktake row and the scanned rows of a barcode at the same place fall into one
            // group; for example a book quantity of 10 with 8 scanned gives a difference of -2.
            return Get("Select HBarCode 条码,HMaterID,物料代码,物料名称,HWhID,仓库,HStockPlaceID,仓位,sum(HQtyMust) 账存数量,sum(HQty) 实存数量,sum(HQty)-sum(HQtyMust) 差异数量"
                + " from h_v_KF_PonderationBillMain_Temp Where HInterID=@p0 and HBillType=@p1 " + sWhere
                + " group by HBarCode,HMaterID,HWhID,HStockPlaceID order by HBarCode", HInterID, sBillType);
        }

        /// <summary>
        /// 条码在该仓库仓位（仓位为 0 时整个仓库）的库存是否够 sQty；sRelQty 返回库存数量
        /// </summary>
        public bool CheckQtyByBarCode(string sBarCode, long HWHID, long HSPID, long HAuxPropID, string sBatchNo, string HMTONo, double sQty, ref double sRelQty)
        {
            // Warehouse, aux property, batch and MTO must match exactly; only the place uses 0 as
            // no filter.
            DataSet ds = Get("Select ifnull(sum(HQty),0) from KF_ICInventory_BarCode Where HBarCode=@p0 and HWHID=@p1 and (@p2=0 or HSPID=@p2) and HAuxPropID=@p3 and HBatchNo=@p4 and HMTONo=@p5",
                sBarCode, HWHID, HSPID, HAuxPropID, sBatchNo, HMTONo);
            sRelQty = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[0][0]);
            // Equal quantities pass: stock 5 with sQty 5 returns true.
            return sQty <= sRelQty;
        }

        /// <summary>
        /// 条码的库存位置（给了仓库、仓位时只在其中找）及可用数量（库存减本单已扫）：
        /// 找到时带回仓库仓位；不够 sQty 时返回 false，sRelQty 为可用数量（0 为无库存）
        /// </summary>
        public bool CheckQtyByBarCode(long HInterID, string sBillType, string sBarCode, ref long HWHID, ref long HSPID, double sQty, ref double sRelQty)
        {
            // Per stock row, the available quantity is the stock less what this bill has scanned
            // for that barcode at the same warehouse and place; the first row after sorting by
            // HQty descending is used.
            DataSet ds = Get("Select HWHID,HSPID,HQty-ifnull((Select sum(t.HQty) from KF_PonderationBillMain_Temp t Where t.HInterID=@p0 and t.HBillType=@p1"
                + " and t.HBarCode=i.HBarCode and t.HWhID=i.HWHID and t.HStockPlaceID=i.HSPID),0) HQty from KF_ICInventory_BarCode i"
                + " Where HBarCode=@p2 and (@p3=0 or HWHID=@p3) and (@p4=0 or HSPID=@p4) and HQty>0 order by HQty desc", HInterID, sBillType, sBarCode, HWHID, HSPID);
            // No positive stock in scope: sRelQty is 0 and HWHID and HSPID keep the values passed
            // in.
            if (ds.Tables[0].Rows.Count == 0)
            {
                sRelQty = 0;
                return false;
            }
            // Warehouse and place are returned even when the quantity is short.
            HWHID = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0]["HWHID"]);
            HSPID = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0]["HSPID"]);
            // Over-scanning can make the result negative; for example stock 5 with 7 scanned gives
            // -2, clamped to 0.
            double dQty = System.Math.Max(Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[0]["HQty"]), 0);
            // Example: stock 10 with 4 scanned leaves 6, so sQty 6 passes and sQty 7 returns false
            // with sRelQty 6; on success sRelQty is not set.
            if (sQty > dQty)
            {
                sRelQty = dQty;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 条码（批次须相符）还能扫入本单的数量：条码数量减本单已扫；sRelQty 返回该数量，没有剩余时返回 false
        /// </summary>
        public bool CheckQtyByBarCodeBill(long HInterID, string sBillType, string sBatchNo, string sBarCode, ref double sRelQty)
        {
            // An empty sBatchNo skips the batch match; the scanned quantity is subtracted whatever
            // warehouse or place it went to.
            DataSet ds = Get("Select b.HQty-ifnull((Select sum(t.HQty) from KF_PonderationBillMain_Temp t Where t.HInterID=@p0 and t.HBillType=@p1 and t.HBarCode=b.HBarCode),0)"
                + " from Gy_BarCodeBill b Where b.HBarCode=@p2 and (@p3='' or b.HBatchNo=@p3)", HInterID, sBillType, sBarCode, sBatchNo);
            // No barcode record gives 0; for example a quantity of 12 with 12 scanned also gives
            // 0, so the method returns false.
            sRelQty = ds.Tables[0].Rows.Count == 0 ? 0 : Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[0][0]);
            return sRelQty > 0;
        }
    }
}
