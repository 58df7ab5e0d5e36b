/*
 * Drives ClsKF_PonderationBillMain_Temp against a live database: checking scanned barcodes and
 * keeping a bill's planned and scanned lines in KF_PonderationBillMain_Temp. ScanData seeds master
 * data, two source bills and a set of barcodes under one per-process Id. It records each system
 * parameter before a test changes it, and Dispose restores those values and deletes the seeded
 * rows, child tables first. Each test opens one ScanData in a using block and calls the class
 * under test. It checks the returned model, the error text passed by ref and the temp rows read
 * back in HItemID order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    /// <summary>
    /// Master data, two source bills (a production order of two lines and a sales order) and barcodes of
    /// their own; every row and system parameter goes back in Dispose. Barcodes start QM + Id, whose
    /// first three characters are no registered prefix.
    /// </summary>
    sealed class ScanData : IDisposable
    {
        public readonly ClsCN oCn = new ClsCN();
        /// <summary>
        /// Gives each process a block of ten ids. For example, process 12345 gives 7000000 + 12345
        /// % 100000 * 10 = 7123450. Tests use bill ids Id to Id+9, the span Dispose clears.
        /// </summary>
        public readonly long Id = 7000000 + Process.GetCurrentProcess().Id % 100000 * 10;
        /// <summary>
        /// The first warehouse, with stock places switched off (HSPFlag 0).
        /// </summary>
        public long Wh { get { return Id; } }
        /// <summary>
        /// The second warehouse, HSPFlag 1, which owns stock place Sp.
        /// </summary>
        public long WhSP { get { return Id + 1; } }
        public long Sp { get { return Id; } }
        public long Mat { get { return Id; } }
        public long Mat2 { get { return Id + 1; } }
        public long Bill { get { return Id; } }
        /// <summary>
        /// Bill numbers of the production order (type 3710) and the sales order (type 1401,
        /// customer Id).
        /// </summary>
        public string Icmo { get { return "QMO" + Id; } }
        public string SeOrder { get { return "QSO" + Id; } }
        /// <summary>
        /// Each key a test changed, mapped to its value from before the test.
        /// </summary>
        private readonly Dictionary<string, string> oParams = new Dictionary<string, string>();

        /// <summary>
        /// A seeded barcode by its suffix; for example, Id 7123450 and "A" give QM7123450A.
        /// </summary>
        public string Code(string s)
        {
            return "QM" + Id + s;
        }

        public void Sql(string sSql)
        {
            // {Id} is replaced as text, so a fragment such as {Id}+1 reaches the database as
            // arithmetic, e.g. 7123450+1.
            oCn.RunProc(sSql.Replace("{Id}", Id.ToString()));
        }

        public ScanData()
        {
            Sql("insert into Gy_Warehouse (HItemID,HNumber,HName,HSPFlag) values ({Id},'QW{Id}','甲仓',0),({Id}+1,'QX{Id}','乙仓',1)");
            // Stock place Id belongs to warehouse Id+1, not Id; one refused scan below depends on
            // this pairing.
            Sql("insert into Gy_StockPlace (HItemID,HNumber,HName,HWHID) values ({Id},'QP{Id}','乙仓一号',{Id}+1)");
            Sql("insert into Gy_Department (HItemID,HNumber,HName) values ({Id},'QD{Id}','生产部')");
            Sql("insert into Gy_Customer (HItemID,HNumber,HName) values ({Id},'QC{Id}','客户甲')");
            Sql("insert into Gy_Material (HItemID,HNumber,HName) values ({Id},'QA{Id}','物料甲'),({Id}+1,'QB{Id}','物料乙')");
            Sql("insert into HXErp_K3.t_SourceBill (FInterID,FBillNo,HBillType,FDeptID,FSupplyID,FQty) values ({Id},'QMO{Id}','3710',{Id},0,100),({Id}+1,'QSO{Id}','1401',{Id},{Id},0)");
            // Production order lines are 1 = Mat with 10 and 2 = Mat2 with 4, both with stock id
            // Id. The sales order has one line, Mat with 10.
            Sql("insert into HXErp_K3.t_SourceBillEntry (FInterID,FEntryID,FItemID,FQty,FStockID) values ({Id},1,{Id},10,{Id}),({Id},2,{Id}+1,4,{Id}),({Id}+1,1,{Id},10,{Id})");
            // A: unique barcode, 5 of Mat, tied to the production order. B: 5 of Mat with no
            // source. H: 3 of Mat2. P: a pallet packing D and E with 1 each. G: the material
            // barcode of Mat.
            Sql("insert into Gy_BarCodeBill (HBarCode,HBarCodeType,HMaterID,HQty,HSourceBillNo,HSourceBillType,HPackBarCode) values"
                + " ('QM{Id}A','唯一条码',{Id},5,'QMO{Id}','3710',''),('QM{Id}B','唯一条码',{Id},5,'',0,''),('QM{Id}H','唯一条码',{Id}+1,3,'',0,''),"
                + " ('QM{Id}P','托盘条码',0,0,'',0,''),('QM{Id}D','唯一条码',{Id},1,'',0,'QM{Id}P'),('QM{Id}E','唯一条码',{Id},1,'',0,'QM{Id}P'),"
                + " ('QM{Id}G','物料条码',{Id},1,'',0,'')");
        }

        public void Param(string sKey, string sValue)
        {
            // Only the first change records the original, so setting a key twice still restores
            // the value from before the test.
            if (!oParams.ContainsKey(sKey))
            {
                oParams[sKey] = PubVal("select HValue from Xt_SystemParameter where HKey='" + sKey + "'");
            }
            Sql("update Xt_SystemParameter set HValue='" + sValue + "' where HKey='" + sKey + "'");
        }

        public string PubVal(string sSql)
        {
            return ClsPub.isStrNull(oCn.RunProcReturn(sSql.Replace("{Id}", Id.ToString()), "t").Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// The bill's temp rows in insert order.
        /// </summary>
        public DataRowCollection Rows(long HInterID)
        {
            // Tests index these rows by position: rows 0 and 1 are copied source lines, later
            // scans follow.
            return oCn.RunProcReturn("select * from KF_PonderationBillMain_Temp where HInterID=" + HInterID + " order by HItemID", "t").Tables[0].Rows;
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, string> o in oParams)
            {
                Sql("update Xt_SystemParameter set HValue='" + o.Value + "' where HKey='" + o.Key + "'");
            }
            // Rows go children first: temp rows and barcode stock, barcodes, the barcode types one
            // test registers, bill lines before bills, then master data.
            Sql("delete from KF_PonderationBillMain_Temp where HInterID between {Id} and {Id}+9");
            Sql("delete from KF_ICInventory_BarCode where HBarCode like 'QM{Id}%'");
            Sql("delete from Gy_BarCodeBill where HBarCode like 'QM{Id}%'");
            Sql("delete from Xt_BarCodeType where HSourceNumber in ('QWH','QSP','QDP','QMO')");
            Sql("delete from HXErp_K3.t_SourceBillEntry where FInterID between {Id} and {Id}+1");
            Sql("delete from HXErp_K3.t_SourceBill where FInterID between {Id} and {Id}+1");
            foreach (string s in new[] { "Gy_Material", "Gy_Customer", "Gy_Department", "Gy_StockPlace", "Gy_Warehouse" })
            {
                Sql("delete from " + s + " where HItemID between {Id} and {Id}+1");
            }
        }
    }

    public class ClsKF_PonderationBillMain_TempTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance for every test, so no state carries over between
        /// tests.
        /// </summary>
        private readonly ClsKF_PonderationBillMain_Temp o = new ClsKF_PonderationBillMain_Temp();

        private static double Dbl(object v)
        {
            // Numeric columns come back in their database types; converting to double lets them be
            // compared with double literals.
            return ClsPub.isDoule(v);
        }

        [Fact]
        public void Classify_BaseDataSourceAndMaterialBarcodes()
        {
            using (ScanData d = new ScanData())
            {
                d.Param("WMS_OneKeyMode", "Y");
                // Registers QWH, QSP and QDP as base-data prefixes for warehouse, stock place and
                // department, and QMO as a source-bill prefix for bill type 1202.
                d.Sql("insert into Xt_BarCodeType (HSourceNumber,HBillType,HSourceName,BarCodeType) values ('QWH','','仓库','基础资料条码'),"
                    + "('QSP','','仓位','基础资料条码'),('QDP','','部门','基础资料条码'),('QMO','1202','生产任务单','源单条码')");
                string e = "";
                // Every scan targets bill Bill of type 1202 in warehouse Wh; only the barcode and
                // the source flag vary.
                Func<string, bool, Model.ClsKf_ICStockBill_WMS> scan = (s, bSource) =>
                    o.get_CheckTypeByBarCode(s, d.Bill, "1202", "IN1", "张三", d.Wh, 0, 0, false, bSource, "", "", 0, ref e);

                Model.ClsKf_ICStockBill_WMS m = scan("QWH" + d.Wh, false);
                Assert.Equal(new object[] { "仓库条码", d.Wh, "甲仓", false }, new object[] { m.HBarType, m.HWhID, m.HWhName, m.HSPFlag });
                // A stock-place barcode also yields the warehouse owning the place, WhSP.
                m = scan("QSP" + d.Sp, false);
                Assert.Equal(new object[] { "仓位条码", d.Sp, d.WhSP, "乙仓" }, new object[] { m.HBarType, m.HSPID, m.HWhID, m.HWhName });
                m = scan("QDP" + d.Id, false);
                Assert.Equal(new object[] { "部门条码", d.Id, "生产部" }, new object[] { m.HBarType, m.HDeptID, m.HDeptName });
                // No department Id+5 exists, so the scan returns null and names the invalid
                // department barcode.
                Assert.Null(scan("QDP" + (d.Id + 5), false));
                Assert.Equal("无效部门条码！", e);

                // Icmo starts QMO, so it is read as a source barcode, and the order's two lines
                // are copied into the temp bill.
                m = scan(d.Icmo, false);
                Assert.Equal(new object[] { "源单条码", d.Icmo, "3710", "生产部" }, new object[] { m.HBarType, m.HSourceBillNo, m.HSourceBillType, m.HDeptName });
                Assert.Equal(2, d.Rows(d.Bill).Count);
                // With lines already present and the source flag set, a second scan of the source
                // barcode is refused.
                Assert.Null(scan(d.Icmo, true));
                Assert.Equal("明细信息列表已有扫码记录，不允许多次扫描源单条码！", e);

                // an unknown prefix is a material barcode: stored on its source line
                Assert.NotNull(scan(d.Code("A"), true));
                DataRow r = d.Rows(d.Bill)[2];
                Assert.Equal(new object[] { d.Code("A"), 5.0, 1L, d.Wh }, new object[] { r["HBarCode"], Dbl(r["HQty"]), (long)r["HSourceEntryID"], (long)r["HWhID"] });

                // With one-key mode off, the QWH prefix is no longer taken as a warehouse barcode.
                d.Param("WMS_OneKeyMode", "N");
                Assert.Null(scan("QWH" + d.Wh, false));
                Assert.Contains("无效条码", e);
            }
        }

        [Fact]
        public void ScanMaterial_StoresTheLineOrRefusesStockAndLocation()
        {
            using (ScanData d = new ScanData())
            {
                d.Param("WMS_OneKeyMode", "N");
                d.Param("WMS_CampanyName", "");
                string e = "";
                // Barcode A is scanned into WhSP at place Sp; its production order supplies the
                // bill number, type and department.
                Model.ClsKf_ICStockBill_WMS m = o.get_CheckTypeByBarCode_All(d.Code("A"), d.Bill, "1202", "IN1", "张三", d.WhSP, d.Sp, 0, false, false, "", "", 0, "", ref e);
                Assert.NotNull(m);
                Assert.Equal(new object[] { d.Icmo, "3710", d.Id }, new object[] { m.HSourceBillNo, m.HSourceBillType, m.HDeptID });
                DataRowCollection rows = d.Rows(d.Bill);
                // The order's two lines are copied and the scan adds a third row.
                Assert.Equal(3, rows.Count);
                DataRow r = rows[2];
                Assert.Equal(new object[] { d.Code("A"), d.Icmo, 1L, d.WhSP, d.Sp, 5.0, 10.0 },
                    new object[] { r["HBarCode"], r["HSourceBillNo"], (long)r["HSourceEntryID"], (long)r["HWhID"], (long)r["HStockPlaceID"], Dbl(r["HQty"]), Dbl(r["HQtyMust"]) });

                // a red scan takes the goods back out of stock: 5 asked, 2 in stock
                d.Sql("insert into KF_ICInventory_BarCode (HBarCode,HMaterID,HWHID,HQty) values ('QM{Id}B',{Id},{Id},2)");
                Assert.Null(o.get_CheckTypeByBarCode_All(d.Code("B"), d.Bill, "1202", "IN1", "张三", d.Wh, 0, 0, true, true, "", "", 0, "", ref e));
                Assert.Contains("条码库存不足", e);
                // a red issue bill brings the goods back in: no stock needed
                Assert.True(o.get_CheckTypeByBarCode_Out(d.Code("H"), d.Bill + 1, "1204", "OUT1", "张三", d.Wh, 0, 0, true, false, "", "", 0, ref e) != null, e);
                // Sp belongs to WhSP, not Wh, so this warehouse and place pair is refused.
                Assert.Null(o.get_CheckTypeByBarCode_All(d.Code("B"), d.Bill, "1202", "IN1", "张三", d.Wh, d.Sp, 0, false, true, "", "", 0, "", ref e));
                Assert.Contains("仓位不属于该仓库！", e);
                // Refused scans add no rows; the red issue scan went to Bill+1.
                Assert.Equal(3, d.Rows(d.Bill).Count);
            }
        }

        [Fact]
        public void MulSource_BoxShippedAndDowngradedGoods()
        {
            using (ScanData d = new ScanData())
            {
                d.Param("WMS_OneKeyMode", "N");
                // Marks the order with FXFFlag and warehouse Id+1 with HJDPFlag. A and H get
                // source type 3710 so that both pass the type check.
                d.Sql("update HXErp_K3.t_SourceBill set FXFFlag=1 where FInterID={Id}");
                d.Sql("update Gy_Warehouse set HJDPFlag=1 where HItemID={Id}+1");
                d.Sql("update Gy_BarCodeBill set HSourceBillType='3710' where HBarCode in ('QM{Id}A','QM{Id}H')");
                string e = "";
                // No warehouse is passed; the result names Wh, the stock id on the order's lines.
                Model.ClsKf_ICStockBill_WMS m = o.get_CheckTypeByBarCode_MulSource(d.Code("A"), d.Bill, "1202", "IN1", "张三", 0, 0, 0, false, "3710", 0, true, false, ref e);
                Assert.Equal(new object[] { d.Wh, "甲仓" }, new object[] { m.HWhID, m.HWhName });
                DataRow r = d.Rows(d.Bill)[0];
                // With FXFFlag on the order and the first trailing flag set, the stored barcode
                // gets the suffix -XF.
                Assert.Equal(new object[] { d.Code("A") + "-XF", d.Icmo, 1L, 5.0 }, new object[] { r["HBarCode"], r["HSourceBillNo"], (long)r["HSourceEntryID"], Dbl(r["HQty"]) });

                // With the last flag set, the scan resolves to WhSP, the warehouse marked
                // HJDPFlag.
                m = o.get_CheckTypeByBarCode_MulSource(d.Code("H"), d.Bill, "1202", "IN1", "张三", 0, 0, 0, false, "3710", 0, false, true, ref e);
                Assert.Equal(new object[] { d.WhSP, "乙仓" }, new object[] { m.HWhID, m.HWhName });
                // B has no source type 3710, so it fails the production-order check.
                Assert.Null(o.get_CheckTypeByBarCode_MulSource(d.Code("B"), d.Bill, "1202", "IN1", "张三", 0, 0, 0, false, "3710", 0, false, true, ref e));
                Assert.Equal("扫描失败！条码源单信息错误，所扫条码源单类型必须为生产订单！", e);
            }
        }

        [Fact]
        public void AddPrepared_PalletAsItsBoxesAndNoBarcodeTwice()
        {
            using (ScanData d = new ScanData())
            {
                string e = "";
                // Saving pallet P stores its packed barcodes D and E, one row each, not the pallet
                // itself.
                Model.ClsKF_PonderationBillMain_Temp oMain = new Model.ClsKF_PonderationBillMain_Temp { HInterID = d.Bill, HBillType = "1201", HBarCode = d.Code("P"), HWhID = d.Wh };
                Assert.True(o.set_SavePonderationBillMain_Temp(oMain, ref e), e);
                Assert.Equal(new object[] { d.Code("D"), d.Code("E") }, new object[] { d.Rows(d.Bill)[0]["HBarCode"], d.Rows(d.Bill)[1]["HBarCode"] });
                Assert.False(o.set_SavePonderationBillMain_Temp(oMain, ref e));
                Assert.Equal("存在相同条码，请勿重复扫描！", e);

                oMain = new Model.ClsKF_PonderationBillMain_Temp { HInterID = d.Bill, HBillType = "1201", HBarCode = d.Code("A"), HQty = 5 };
                // The _Qty save stores 3 in place of the model's 5.
                Assert.True(o.set_SavePonderationBillMain_Temp_Qty(oMain, 3, ref e), e);
                Assert.Equal(3.0, Dbl(d.Rows(d.Bill)[2]["HQty"]));
                Assert.False(o.set_SavePonderationBillMain_Temp(oMain, ref e));
                Assert.Equal("存在相同条码，请勿重复扫描！", e);
                // A barcode with no barcode record is refused as invalid.
                oMain.HBarCode = "QM-none";
                Assert.False(o.set_SavePonderationBillMain_Temp(oMain, ref e));
                Assert.Equal("无效条码", e);
            }
        }

        [Fact]
        public void CopySource_LinesOnceScaledOrRefused()
        {
            using (ScanData d = new ScanData())
            {
                string e = "";
                Assert.True(o.set_SavePonderationBillMain_Temp_Source_Fast(d.Bill, "IN1", "1202", d.Icmo, "3710", "蓝字", ref e), e);
                // Copying the same order twice still leaves two rows, one per line.
                Assert.True(o.set_SavePonderationBillMain_Temp_Source_Fast(d.Bill, "IN1", "1202", d.Icmo, "3710", "蓝字", ref e), e);
                DataRowCollection rows = d.Rows(d.Bill);
                Assert.Equal(2, rows.Count);
                Assert.Equal(new object[] { d.Mat2, 4.0, 0.0, d.Icmo, "" }, new object[] { (long)rows[1]["HMaterID"], Dbl(rows[1]["HQtyMust"]), Dbl(rows[1]["HQty"]), rows[1]["HSourceBillNo"], rows[1]["HBarCode"] });

                // A red copy into Bill+1 with 50 turns planned 10 and 4 into 5 and 2, half of
                // each. It also stores the maker name and the red flag.
                Assert.True(o.set_SavePonderationBillMain_Temp_Source_MateOut(d.Bill + 1, "OUT1", "1204", d.Icmo, "3710", "红字", "李四", 50, 1, ref e), e);
                rows = d.Rows(d.Bill + 1);
                Assert.Equal(new object[] { 5.0, 2.0, "李四", true }, new object[] { Dbl(rows[0]["HQtyMust"]), Dbl(rows[1]["HQtyMust"]), rows[0]["HMaker"], Convert.ToBoolean(rows[0]["HRedBlueFlag"]) });

                Assert.False(o.set_SavePonderationBillMain_Temp_Source_Fast(d.Bill + 2, "IN2", "1202", "NONE" + d.Id, "3710", "蓝字", ref e));
                Assert.Contains("源单不存在！", e);

                // a box-change bill's scanned barcodes become the new bill's lines
                d.Sql("insert into KF_PonderationBillMain_Temp (HInterID,HBillNo,HBillType,HBarCode,HMaterID,HQty) values ({Id}+3,'HX1','1299','QM{Id}A',{Id},5)");
                // Bill+3, numbered HX1 with type 1299, is the box-change bill; its one scanned row
                // becomes the single row of Bill+4.
                Assert.True(o.set_SavePonderationBillMain_Temp_Source_Fast_ChangeBox(d.Bill + 4, "IN4", "1202", "HX1", "1299", "蓝字", d.Bill + 3, "HX1", "王五", ref e), e);
                DataRow r = (DataRow)Assert.Single(d.Rows(d.Bill + 4));
                Assert.Equal(new object[] { d.Code("A"), 5.0, d.Bill + 3, "HX1", "王五" }, new object[] { r["HBarCode"], Dbl(r["HQty"]), (long)r["HSourceInterID"], r["HSourceBillNo"], r["HMaker"] });
            }
        }

        [Fact]
        public void NoCode_FillsTheSourceLinesOnlyWhenAutoBarCode()
        {
            using (ScanData d = new ScanData())
            {
                string e = "";
                // One entry for Mat, as material id, comma, 0, plus an empty entry.
                string[] sMat = { d.Mat + ",0", "" };
                d.Param("Kf_MateOutBill_AutoBarCode", "N");
                // With automatic barcodes off, filling lines without scanning is refused.
                Assert.False(o.set_SavePonderationBillMain_Temp_NoCode(d.Bill, d.Wh, 0, 0, 0, sMat, ref e));
                Assert.Equal("唯一条码不支持免扫码功能，批量生成失败，请扫码出库！", e);

                d.Param("Kf_MateOutBill_AutoBarCode", "Y");
                o.set_SavePonderationBillMain_Temp_Source_Fast(d.Bill, "OUT1", "1204", d.Icmo, "3710", "蓝字", ref e);
                d.Sql("insert into KF_PonderationBillMain_Temp (HInterID,HBillType,HBarCode,HMaterID,HQty) values ({Id},'1204','QM{Id}B',{Id},1)");
                Assert.True(o.set_SavePonderationBillMain_Temp_NoCode(d.Bill, d.Wh, 0, 0, 0, sMat, ref e), e);
                DataRowCollection rows = d.Rows(d.Bill);
                Assert.Equal(3, rows.Count);
                Assert.Equal(new object[] { d.Code("G"), 10.0, d.Wh, 1L }, new object[] { rows[2]["HBarCode"], Dbl(rows[2]["HQty"]), (long)rows[2]["HWhID"], (long)rows[2]["HSourceEntryID"] });

                // Mat2 has no material barcode, so filling its line fails.
                Assert.False(o.set_SavePonderationBillMain_Temp_NoCode(d.Bill, d.Wh, 0, 0, 0, new[] { d.Mat2 + ",0" }, ref e));
                Assert.Equal("条码档案中不存在自动生成的条码，批量生成物料条码出入库记录失败！", e);
                Assert.False(o.set_SavePonderationBillMain_Temp_NoCode(d.Bill, 0, 0, 0, 0, sMat, ref e));
                Assert.Equal("仓库没有选择，请先选择仓库！", e);
            }
        }

        [Fact]
        public void ChangGui_SetsAndClearsTheLineQuantity()
        {
            using (ScanData d = new ScanData())
            {
                string e = "";
                o.set_SavePonderationBillMain_Temp_Source_Fast(d.Bill, "IN1", "1202", d.Icmo, "3710", "蓝字", ref e);
                Assert.True(o.set_SavePonderationBillMain_Temp_ChangGui(d.Bill, d.Mat, 0, "", d.Wh, 0, 0, 0, "", d.Id, 1, "", "1202", 7, ref e), e);
                Assert.True(o.set_SavePonderationBillMain_Temp_ChangGui(d.Bill, d.Mat, 0, "", d.Wh, 0, 0, 0, "", d.Id, 1, d.Code("G"), "1202", 2, ref e), e);
                DataTable t = o.GetKf_PonderationBillMain_Temp(d.Bill, "1202", "", ref e).Tables[0];
                Assert.Equal(new[] { 10.0, 9.0 }, new[] { Dbl(t.Rows[0]["应收发数量"]), Dbl(t.Rows[0]["实收发数量"]) });
                Assert.True(o.set_ClearPonderationBillMain_Temp_ChangGui(d.Bill, d.Mat, 0, "", d.Wh, 0, 0, 0, "", d.Id, 1, "", "1202", 0, ref e), e);
                Assert.Equal(new[] { 0.0, 2.0, 0.0 }, new[] { Dbl(d.Rows(d.Bill)[0]["HQty"]), Dbl(d.Rows(d.Bill)[2]["HQty"]), Dbl(d.Rows(d.Bill)[1]["HQty"]) });
            }
        }

        [Fact]
        public void Delete_ByBarCodeSourceAndBill()
        {
            using (ScanData d = new ScanData())
            {
                string e = "";
                o.set_SavePonderationBillMain_Temp_Source_Fast(d.Bill, "IN1", "1202", d.Icmo, "3710", "蓝字", ref e);
                Model.ClsKF_PonderationBillMain_Temp oMain = new Model.ClsKF_PonderationBillMain_Temp { HInterID = d.Bill, HBillType = "1202", HBarCode = d.Code("A"), HMaterID = d.Mat, HQty = 5, HSourceInterID = d.Id, HSourceEntryID = 1 };
                o.set_SavePonderationBillMain_Temp(oMain, ref e);
                oMain.HBarCode = d.Code("B");
                o.set_SavePonderationBillMain_Temp(oMain, ref e);
                Assert.True(o.set_DelPonderationBillMain_Temp_BarCode(d.Bill, d.Code("A"), "1202", ref e));
                Assert.Equal(3, d.Rows(d.Bill).Count);
                Assert.True(o.set_DelPonderationBillMain_Temp_InterIDAndSource(d.Bill, d.Mat, 0, "", d.Id, 1, "1202", ref e));
                Assert.Equal(d.Mat2, (long)d.Rows(d.Bill)[0]["HMaterID"]);
                Assert.Single(d.Rows(d.Bill));

                // Once the relation id is set, the pending list no longer shows the bill.
                Assert.True(o.set_UpDatePonderationBillMain_Temp_HRelationInterID(d.Bill, "1202", ref e));
                Assert.Equal(0, o.GetKf_PonderationBillMain_TempList("1202", " and HInterID=" + d.Bill).Tables[0].Rows.Count);
                Assert.True(o.set_DelPonderationBillMain_Temp_SourceInterID(d.Bill, d.Id, "1202", ref e));
                Assert.Empty(d.Rows(d.Bill));

                o.set_SavePonderationBillMain_Temp_Source_Fast(d.Bill, "IN1", "1202", d.Icmo, "3710", "蓝字", ref e);
                Assert.True(o.DeleteBillList(d.Bill, ref e));
                Assert.Empty(d.Rows(d.Bill));
            }
        }

        [Fact]
        public void Read_LinesBarcodesSumsAndPendingBills()
        {
            using (ScanData d = new ScanData())
            {
                string e = "";
                o.set_SavePonderationBillMain_Temp_Source_Fast(d.Bill, "IN1", "1202", d.Icmo, "3710", "蓝字", ref e);
                Model.ClsKF_PonderationBillMain_Temp oMain = new Model.ClsKF_PonderationBillMain_Temp { HInterID = d.Bill, HBillNo = "IN1", HBillType = "1202", HBarCode = d.Code("A"), HMaterID = d.Mat, HQty = 5, HWhID = d.Wh, HSourceInterID = d.Id, HSourceEntryID = 1 };
                o.set_SavePonderationBillMain_Temp(oMain, ref e);
                oMain.HBarCode = d.Code("B");
                oMain.HQty = 2;
                o.set_SavePonderationBillMain_Temp(oMain, ref e);

                DataTable t = o.GetKf_PonderationBillMain_Temp(d.Bill, "1202", "", ref e).Tables[0];
                Assert.Equal(2, t.Rows.Count);
                Assert.Equal(new object[] { "物料甲", 10.0, 7.0, 2.0, "甲仓" }, new object[] { t.Rows[0]["物料名称"], Dbl(t.Rows[0]["应收发数量"]), Dbl(t.Rows[0]["实收发数量"]), Dbl(t.Rows[0]["条码数"]), t.Rows[0]["仓库"] });
                Assert.Equal(2, o.GetKf_PonderationBillMainDetails_Temp(d.Bill, "1202", "", ref e).Tables[0].Rows.Count);
                // The extra filter HQty<5 leaves only B.
                t = o.GetBarCode_Temp(d.Bill, d.Mat, 0, "", d.Wh, 0, 0, 0, "", d.Id, 1, "1202", " and HQty<5", ref e).Tables[0];
                Assert.Equal(d.Code("B"), ((DataRow)Assert.Single(t.Rows))["HBarCode"]);
                t = o.GetKf_PonderationBillMain_Temp_Sum(d.Bill, "1202", "", ref e).Tables[0];
                // Sums over both lines: planned 14 = 10 + 4, actual 7.
                Assert.Equal(new[] { 14.0, 7.0 }, new[] { Dbl(t.Compute("sum(应收发数量)", "")), Dbl(t.Compute("sum(实收发数量)", "")) });

                t = o.GetKf_PonderationBillMain_TempList("1202", " and HInterID=" + d.Bill, ref e).Tables[0];
                // The pending list has one row for the bill, with its number and the scanned total
                // 7.
                Assert.Equal(new object[] { "IN1", 7.0 }, new object[] { ((DataRow)Assert.Single(t.Rows))["单据号"], Dbl(t.Rows[0]["数量"]) });
                Assert.Equal(2, o.GetKf_PonderationBillMain_TempList_ChangeBox("1202", " and HInterID=" + d.Bill, ref e).Tables[0].Rows.Count);

                // lines of 5 and 8, each scanned in batch B7: the plan row and the B7 row of a line count its plan once
                d.Param("WMS_OneKeyMode", "N");
                d.Param("WMS_CampanyName", "");
                d.Sql("update HXErp_K3.t_SourceBillEntry set FQty=if(FEntryID=1,5,8) where FInterID={Id}");
                d.Sql("update Gy_BarCodeBill set HBatchNo='B7' where HBarCode in ('QM{Id}A','QM{Id}H')");
                Assert.NotNull(o.get_CheckTypeByBarCode_All(d.Code("A"), d.Bill + 1, "1202", "IN2", "张三", d.Wh, 0, 0, false, false, "", "", 0, "", ref e));
                Assert.NotNull(o.get_CheckTypeByBarCode_All(d.Code("H"), d.Bill + 1, "1202", "IN2", "张三", d.Wh, 0, 0, false, true, "", "", 0, "", ref e));
                t = o.GetKf_PonderationBillMain_Temp(d.Bill + 1, "1202", "", ref e).Tables[0];
                // The result has four rows, a plan row and a B7 row per line. Planned sums to 13 =
                // 5 + 8, not 26, and actual to 8 = 5 + 3.
                Assert.Equal(new[] { 4.0, 13.0, 8.0 }, new[] { t.Rows.Count, Dbl(t.Compute("sum(应收发数量)", "")), Dbl(t.Compute("sum(实收发数量)", "")) });
                t = o.GetKf_PonderationBillMain_Temp_Sum(d.Bill + 1, "1202", "", ref e).Tables[0];
                // Per line: 5 planned and 5 scanned, then 8 planned and 3 scanned.
                Assert.Equal(new[] { 5.0, 5.0, 8.0, 3.0 }, new[] { Dbl(t.Rows[0]["应收发数量"]), Dbl(t.Rows[0]["实收发数量"]), Dbl(t.Rows[1]["应收发数量"]), Dbl(t.Rows[1]["实收发数量"]) });
            }
        }

        [Fact]
        public void Stock_CountAndQuantityChecks()
        {
            using (ScanData d = new ScanData())
            {
                string e = "";
                // Stock: A with 5 in WhSP at place Sp, and G with 3 in Wh with no place.
                d.Sql("insert into KF_ICInventory_BarCode (HBarCode,HMaterID,HWHID,HSPID,HQty) values ('QM{Id}A',{Id},{Id}+1,{Id},5),('QM{Id}G',{Id},{Id},0,3)");
                // A count in WhSP with nothing counted yet shows A at book 5 and difference -5 = 0
                // - 5.
                Assert.True(o.set_SavePonderationBillMain_Temp_CheckStcok(d.Bill, "PD1", "1299", d.WhSP, 0, ref e), e);
                DataTable t = o.GetKf_PonderationBillMain_Temp_CheckStcok(d.Bill, "1299", "", ref e).Tables[0];
                Assert.Equal(new object[] { d.Code("A"), 5.0, -5.0 }, new object[] { ((DataRow)Assert.Single(t.Rows))["条码"], Dbl(t.Rows[0]["账存数量"]), Dbl(t.Rows[0]["差异数量"]) });

                double dRel = 0;
                // Asking for 6 against 5 in stock fails and reports the 5.
                Assert.False(o.Get_CheckQtyByBarCode(d.Code("A"), d.WhSP, d.Sp, 0, "", "", 6, ref dRel));
                Assert.Equal(5.0, dRel);
                long lWh = 0, lSp = 0;
                // A request of 3 fits, and the warehouse and place come back from A's stock row.
                Assert.True(o.Get_CheckQtyByBarCode_GetWhAndSP(d.Bill + 1, "1204", d.Code("A"), ref lWh, ref lSp, 3, ref dRel));
                Assert.Equal(new[] { d.WhSP, d.Sp }, new[] { lWh, lSp });
                Assert.True(o.Get_CheckQtyByBarCodeBill(d.Bill + 1, "1204", "", d.Code("A"), ref dRel));
                Assert.Equal(5.0, dRel);
                double dQty = 5;
                // A barcode already in stock cannot go into an in bill again.
                Assert.False(o.Get_IsBarCodeQty(d.Code("A"), "1202", false, ref dQty, ref e));
                Assert.Equal("条码已在库存中，请勿重复入库！", e);

                Assert.Single(o.Get_ICInventoryByBarCodeList(d.Code("A"), d.WhSP, 0, "").Tables[0].Rows);
                // A and G are both Mat, so the material query finds two rows.
                Assert.Equal(2, o.Get_ICInventoryByMaterID(d.Mat, 0, "", ref e).Tables[0].Rows.Count);
                t = o.GetMaterByBarCode_View(" and HMaterID=" + d.Mat + " and HWHID=" + d.Wh, ref e).Tables[0];
                Assert.Equal(3.0, Dbl(((DataRow)Assert.Single(t.Rows))["HQty"]));
            }
        }

        [Fact]
        public void Altatia_SalesOutScansOrderThenGoodsAndReturns()
        {
            using (ScanData d = new ScanData())
            {
                // Sets the company-name and sales-out multi-source parameters for this flow.
                d.Param("WMS_CampanyName", "altatia");
                d.Param("Kf_SellOutBill_MulSourceBill", "Y");
                d.Sql("insert into KF_ICInventory_BarCode (HBarCode,HMaterID,HWHID,HQty) values ('QM{Id}A',{Id},{Id},5),('QM{Id}H',{Id}+1,{Id},3)");
                string e = "";
                Func<string, long, string, bool, Model.ClsKf_ICStockBill_WMS> scan = (s, lBill, sType, bSource) =>
                    o.get_CheckTypeByBarCode_All(s, lBill, sType, "XS1", "张三", d.Wh, 0, 0, false, bSource, "", "", 0, "", ref e);

                // The sales order number is its own source barcode; the customer name comes back
                // as HSupName.
                Model.ClsKf_ICStockBill_WMS m = scan(d.SeOrder, d.Bill, "1205", false);
                Assert.Equal(new object[] { "源单条码", d.SeOrder, "1401", "客户甲" }, new object[] { m.HBarType, m.HSourceBillNo, m.HSourceBillType, m.HSupName });
                Assert.Null(scan(d.SeOrder, d.Bill, "1205", true));
                Assert.Contains("该源单已扫描！", e);

                Assert.NotNull(scan(d.Code("A"), d.Bill, "1205", true));
                // H is Mat2, absent from the order, so a normal scan refuses it.
                Assert.Null(scan(d.Code("H"), d.Bill, "1205", true));
                Assert.Equal("！条码物料不在源单中！", e);
                // This call stores H anyway, as row 2 after A.
                Assert.True(o.set_SavePonderationBillMain_Temp_DifferentMater_RalnoTix(d.Code("H"), d.Bill, "1205", "XS1", "张三", d.Wh, 0, false, 0, ref e), e);
                DataRowCollection rows = d.Rows(d.Bill);
                Assert.Equal(new object[] { d.Code("A"), 5.0, d.SeOrder, d.Code("H"), 3.0 }, new object[] { rows[1]["HBarCode"], Dbl(rows[1]["HQty"]), rows[1]["HSourceBillNo"], rows[2]["HBarCode"], Dbl(rows[2]["HQty"]) });

                // Sets the sales-out bill's relation id before the return is scanned.
                o.set_UpDatePonderationBillMain_Temp_HRelationInterID(d.Bill, "1205", ref e);
                // On a return bill (1247), scanning A yields the sales order and its department Id
                // and stores A as the bill's only row.
                m = scan(d.Code("A"), d.Bill + 1, "1247", false);
                Assert.Equal(new object[] { "源单条码", d.SeOrder, d.Id }, new object[] { m.HBarType, m.HSourceBillNo, m.HDeptID });
                Assert.Equal(d.Code("A"), ((DataRow)Assert.Single(d.Rows(d.Bill + 1)))["HBarCode"]);
                // B was never shipped, so the return scan refuses it.
                Assert.Null(scan(d.Code("B"), d.Bill + 1, "1247", false));
                Assert.Equal("！该条码没有销售出库记录！", e);
            }
        }
    }
}
