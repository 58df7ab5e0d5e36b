/*
 * Tests the stock-bill classes end to end: their source-bill lists, and saving each kind of bill
 * in WISE mode (rows written into the ERP database) and in CLOUD mode (bills sent through the web
 * API client). Bill seeds three scanned temp rows per bill, whose two batches must come out as two
 * entry lines. SetMode switches every module's ERP mode parameter at once. CleanUp restores CLOUD
 * and removes all rows in the tests' id range, so each test calls it in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Kingdee.BOS.WebApi.Client;
using Model;
using Newtonsoft.Json.Linq;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsKf_BillsTests
    {
        /// <summary>
        /// A ref parameter cannot appear in a Func or Action type, so this delegate lets each
        /// kind's save call sit in a table.
        /// </summary>
        private delegate bool SaveBill(ClsKf_ICStockBillMain oMain, ref string sErr);

        private readonly ClsCN oCn = new ClsCN();
        /// <summary>
        /// Ticks modulo 10^9 give a base id. Bills use iID+i, and CleanUp clears iID to iID+20.
        /// </summary>
        private readonly long iID = DateTime.Now.Ticks % 1000000000;

        private ClsKf_ICStockBillMain Bill(ClsKf_ICStockBillMain oMain, int i)
        {
            oMain.HInterID = iID + i;
            oMain.HBillNo = "KFT" + (iID + i);
            // Two scans of one batch make one line, a second batch another.
            oCn.RunProc("insert into KF_PonderationBillMain_Temp (HInterID,HBillNo,HMaterID,HQty,HBatchNo,HWhID,HSourceInterID,HSourceEntryID,HSourceBillNo,HSTOCKORGID) values ("
                + oMain.HInterID + ",'" + oMain.HBillNo + "',7,2,'B1',1," + iID + ",1,'SRC" + iID + "',0),(" + oMain.HInterID + ",'" + oMain.HBillNo + "',7,3,'B1',1," + iID + ",1,'SRC" + iID + "',0),("
                + oMain.HInterID + ",'" + oMain.HBillNo + "',7,4,'B2',1," + iID + ",1,'SRC" + iID + "',0)");
            return oMain;
        }

        private void SetMode(string sMode)
        {
            // In the LIKE pattern \_ matches a literal underscore, so every parameter named
            // Kf_<module>_ERPMode is switched at once.
            oCn.RunProc("update Xt_SystemParameter set HValue='" + sMode + "' where HKey like 'Kf\\_%\\_ERPMode'");
        }

        private void CleanUp()
        {
            SetMode("CLOUD");
            // The range covers the source bills at iID to iID+5 and the ERP bills at iID+10
            // upwards.
            oCn.RunProc("delete from KF_PonderationBillMain_Temp where HInterID between " + iID + " and " + (iID + 20));
            oCn.RunProc("delete from HXErp_K3.ICStockBillEntry where FInterID between " + iID + " and " + (iID + 20));
            oCn.RunProc("delete from HXErp_K3.ICStockBill where FInterID between " + iID + " and " + (iID + 20));
            oCn.RunProc("delete from HXErp_K3.t_SourceBillEntry where FInterID between " + iID + " and " + (iID + 20));
            oCn.RunProc("delete from HXErp_K3.t_SourceBill where FInterID between " + iID + " and " + (iID + 20));
            oCn.RunProc("delete from Kf_ChangeBoxBillMain where HInterID=" + iID);
        }

        [Fact]
        public void SourceLists_GiveTheBillsOfTheirKindFilteredBySWhere()
        {
            // Six source bills of different types at ids iID to iID+5, all numbered LST plus iID,
            // each with one line of 5.
            string[] sTypes = { "1102", "1103", "1104", "1105", "3710", "3711" };
            // Five ERP stock bills of different transaction types at ids iID+10 to iID+14,
            // numbered LST plus iID, a dash and the index.
            int[] iTranTypes = { 1, 2, 5, 24, 28 };
            try
            {
                for (int i = 0; i < sTypes.Length; i++)
                {
                    oCn.RunProc("insert into HXErp_K3.t_SourceBill (FInterID,FBillNo,HBillType,HBillSubType) values (" + (iID + i) + ",'LST" + iID + "','" + sTypes[i] + "',12510)");
                    oCn.RunProc("insert into HXErp_K3.t_SourceBillEntry (FInterID,FEntryID,FQty) values (" + (iID + i) + ",1,5)");
                }
                for (int i = 0; i < iTranTypes.Length; i++)
                {
                    oCn.RunProc("insert into HXErp_K3.ICStockBill (FInterID,FBillNo,FTranType) values (" + (iID + 10 + i) + ",'LST" + iID + "-" + i + "'," + iTranTypes[i] + ")");
                    oCn.RunProc("insert into HXErp_K3.ICStockBillEntry (FInterID,FEntryID,FQty) values (" + (iID + 10 + i) + ",1,5)");
                }
                // The box-change bill read by the last list.
                oCn.RunProc("insert into Kf_ChangeBoxBillMain (HInterID,HBillNo) values (" + iID + ",'LST" + iID + "')");
                string sErr = "";
                // Each list with the bill type of its rows ("" for the box conversion bills of this program).
                string[] sListTypes = { "1102", "1103", "1103", "1103", "1102", "1104", "1210", "1104", "1105", "1211", "1105", "3711", "1204", "3711", "1202", "3710", "" };
                Func<string, DataSet>[] oLists =
                {
                    w => new ClsKf_POStockInBill().GetCg_POOrderBillList(w, ref sErr),
                    w => new ClsKf_POStockInBill().GetCg_POInStockBillList(w, ref sErr),
                    w => new ClsKf_POStockInBackBill().GetKf_POStockInBillList(w, ref sErr),
                    w => new ClsKf_POStockInBackBill().GetCg_POInStockBackBillList(w, ref sErr),
                    w => new ClsKf_POStockInBackBill().GetCg_POOrderBackBillList(w, ref sErr),
                    w => new ClsKf_EntrustInBill().GetWW_WWOrderBillList(w, ref sErr),
                    w => new ClsKf_EntrustInBackBill().GetKf_EntrustInBillList(w, ref sErr),
                    w => new ClsKf_EntrustInBackBill().GetWW_WWOrderBackBillList(w, ref sErr),
                    w => new ClsKf_EntrustOutBill().GetWW_WWPPBomList(w, ref sErr),
                    w => new ClsKf_EntrustOutBackBill().GetKf_EntrustOutBillList(w, ref sErr),
                    w => new ClsKf_EntrustOutBackBill().GetWW_WWPPBomBackList(w, ref sErr),
                    w => new ClsKf_MateOutBill().GetSc_PPBomBillList(w, ref sErr),
                    w => new ClsKf_MateOutBackBill().GetKf_MateOutBillList(w, ref sErr),
                    w => new ClsKf_MateOutBackBill().GetSc_PPBomBackBillList(w, ref sErr),
                    w => new ClsKf_ProductInBackBill().GetKf_ProductInBillList(w, ref sErr),
                    w => new ClsKf_ProductInBackBill().GetSc_ICMOBackBillList(w, ref sErr),
                    w => new ClsKF_ChangeBoxBill().GetKF_ChangeBoxBillList(w, ref sErr)
                };
                for (int i = 0; i < oLists.Length; i++)
                {
                    // Every seeded number starts with LST plus iID, so each list, filtering to its
                    // own kind, must return exactly the one seeded bill of that kind.
                    DataTable t = oLists[i](" Where 单据号 like 'LST" + iID + "%'").Tables[0];
                    // The failure message names the expected type, so a failing list is easy to
                    // spot.
                    Assert.True(t.Rows.Count == 1, sListTypes[i]);
                    if (sListTypes[i] != "")
                    {
                        Assert.Equal(sListTypes[i], t.Rows[0]["HBillType"]);
                        // The quantity comes back as a decimal, so it is compared with 5m.
                        Assert.Equal(5m, t.Rows[0]["数量"]);
                    }
                    // A number matching nothing gives an empty table, not null.
                    Assert.Empty(oLists[i](" Where 单据号 = 'none'").Tables[0].Rows);
                }
                // A filter naming an unknown column makes the list return null, with an error text
                // starting with a comma.
                Assert.Null(new ClsKf_POStockInBill().GetCg_POOrderBillList(" Where nocolumn=1", ref sErr));
                Assert.StartsWith(",", sErr);
            }
            finally
            {
                CleanUp();
            }
        }

        [Fact]
        public void WiseMode_EachKindLandsInTheK3DatabaseWithItsLines()
        {
            // Kind: model, save, ERP transaction type, red (-1) or blue.
            List<Tuple<ClsKf_ICStockBillMain, SaveBill, int, int>> oKinds = new List<Tuple<ClsKf_ICStockBillMain, SaveBill, int, int>>
            {
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, int, int>(new ClsKf_POStockInBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_POStockInBill().set_SavePOStockInBill_New((ClsKf_POStockInBillMain)m, "1103", ref e), 1, 1),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, int, int>(new ClsKf_ICStockBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_POStockInBackBill().set_SavePOStockInBackBill_New(m, "1102", ref e), 1, -1),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, int, int>(new ClsKf_EntrustInBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_EntrustInBill().set_SaveEntrustInBill_New((ClsKf_EntrustInBillMain)m, "1103", ref e), 5, 1),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, int, int>(new ClsKf_ICStockBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_EntrustInBackBill().set_SaveEntrustInBackBill_New(m, "1210", ref e), 5, -1),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, int, int>(new ClsKf_EntrustOutBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_EntrustOutBill().set_SaveEntrustOutBill_New((ClsKf_EntrustOutBillMain)m, "1105", ref e), 28, 1),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, int, int>(new ClsKf_ICStockBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_EntrustOutBackBill().set_SaveEntrustOutBackBill_New(m, "1211", ref e), 28, -1),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, int, int>(new ClsKf_MateOutBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_MateOutBill().set_SaveMateOutBill_New((ClsKf_MateOutBillMain)m, "3711", ref e), 24, 1),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, int, int>(new ClsKf_ICStockBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_MateOutBackBill().set_SaveMateOutBackBill_New(m, "1204", ref e), 24, -1),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, int, int>(new ClsKf_ICStockBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_ProductInBackBill().set_SaveProductInBackBill_New(m, "1202", ref e), 2, -1),
            };
            // Reads back what WISE mode wrote to the ERP database.
            ClsCNK3 oK3 = new ClsCNK3();
            try
            {
                SetMode("wise");
                for (int i = 0; i < oKinds.Count; i++)
                {
                    // Kind i gets bill id iID+i, so each save writes its own bill.
                    ClsKf_ICStockBillMain oMain = Bill(oKinds[i].Item1, i);
                    // The header is expected to carry this supplier as FSupplyID.
                    oMain.HSupID = 3;
                    string sErr = "";
                    Assert.True(oKinds[i].Item2(oMain, ref sErr), sErr);
                    Assert.Equal("保存成功！" + oMain.HBillNo, sErr);
                    // Joins the saved bill's header and lines by number, ordered by entry id, so
                    // row 0 is the B1 line.
                    DataTable t = oK3.RunProcReturn("select b.FTranType,b.FROB,b.FSupplyID,e.FBatchNo,e.FQty,e.FSourceBillNo from ICStockBill b join ICStockBillEntry e on e.FInterID=b.FInterID where b.FBillNo='" + oMain.HBillNo + "' order by e.FEntryID", "t").Tables[0];
                    Assert.Equal(2, t.Rows.Count);
                    // First line: the kind's transaction type and red/blue flag, supplier 3, and
                    // batch B1 with 5 = 2 + 3 merged from two temp rows. It also carries the
                    // source bill number.
                    Assert.Equal(new object[] { oKinds[i].Item3, oKinds[i].Item4, 3L, "B1", 5m, "SRC" + iID }, t.Rows[0].ItemArray);
                    // The B2 temp row stays a line of its own.
                    Assert.Equal(4m, t.Rows[1]["FQty"]);
                    // The ERP already holds the bill: a second save is refused.
                    Assert.False(oKinds[i].Item2(oMain, ref sErr));
                    Assert.Contains("ERP中已存在", sErr);
                }
            }
            finally
            {
                CleanUp();
            }
        }

        [Fact]
        public void CloudMode_EachKindIsSavedSubmittedAndAuditedInTheCloudErp()
        {
            // Kind: model, save, form id, entry key.
            List<Tuple<ClsKf_ICStockBillMain, SaveBill, string, string>> oKinds = new List<Tuple<ClsKf_ICStockBillMain, SaveBill, string, string>>
            {
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, string, string>(new ClsKf_POStockInBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_POStockInBill().set_SavePOStockInBill_New((ClsKf_POStockInBillMain)m, "1103", ref e), "STK_InStock", "FInStockEntry"),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, string, string>(new ClsKf_POStockInBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_POStockInBill().set_SavePOStockInBill_New((ClsKf_POStockInBillMain)m, "1102", ref e), "STK_InStock", "FInStockEntry"),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, string, string>(new ClsKf_EntrustInBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_EntrustInBill().set_SaveEntrustInBill_New((ClsKf_EntrustInBillMain)m, "1103", ref e), "STK_InStock", "FInStockEntry"),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, string, string>(new ClsKf_EntrustOutBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_EntrustOutBill().set_SaveEntrustOutBill_New((ClsKf_EntrustOutBillMain)m, "1105", ref e), "SUB_PickMtrl", "FEntity"),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, string, string>(new ClsKf_MateOutBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_MateOutBill().set_SaveMateOutBill_New((ClsKf_MateOutBillMain)m, "3711", ref e), "PRD_PickMtrl", "FEntity"),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, string, string>(new ClsKf_ICStockBillMain(), (ClsKf_ICStockBillMain m, ref string e) => new ClsKf_POStockInBackBill().set_SavePOStockInBackBill_New(m, "1102", ref e), "PUR_MRB", "FPURMRBENTRY"),
                Tuple.Create<ClsKf_ICStockBillMain, SaveBill, string, string>(new ClsKf_ICStockBillMain(), (ClsKf_ICStockBillMain m, ref string e) =>
                    new ClsKf_EntrustOutBackBill().set_SaveEntrustInBackBill_CLD(new ClsKf_EntrustInBackBillMain_CLD { HInterID = m.HInterID, HBillNo = m.HBillNo }, "", ref e), "SUB_RETURNMTRL", "FPURMRBENTRY"),
            };
            // A settings folder of this test's own, so the shipped HXErp.ini is left as it is.
            string sDir = Path.Combine(Path.GetTempPath(), "kfcloud" + iID);
            Directory.CreateDirectory(sDir);
            // Copies the settings with an account and user name filled in. Both line-ending forms
            // are replaced, so the edit works whichever endings the file has.
            File.WriteAllText(Path.Combine(sDir, "HXErp.ini"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HXErp.ini"))
                .Replace("Acc=", "Acc=TEST").Replace("UserName=\n", "UserName=tester\n").Replace("UserName=\r\n", "UserName=tester\r\n"));
            try
            {
                // Points the program at the copied settings; finally sets it back to the build
                // folder without a trailing separator.
                Pub_Class.ClsPub.AppPath = sDir;
                for (int i = 0; i < oKinds.Count; i++)
                {
                    ClsKf_ICStockBillMain oMain = Bill(oKinds[i].Item1, i);
                    string sErr = "";
                    Assert.True(oKinds[i].Item2(oMain, ref sErr), sErr);
                    Assert.Equal("保存成功！" + oMain.HBillNo, sErr);
                    // Bills is looked up by form id and bill number joined by a bar.
                    // DocumentStatus C is expected once the save returns success.
                    JObject oBill = ApiClient.Bills[oKinds[i].Item3 + "|" + oMain.HBillNo];
                    Assert.Equal("C", (string)oBill["DocumentStatus"]);
                    // The lines sit under the kind's entry key: again two, the first with the
                    // merged 5.
                    JArray oEntry = (JArray)oBill["Model"][oKinds[i].Item4];
                    Assert.Equal(2, oEntry.Count);
                    Assert.Equal(5m, (decimal)oEntry[0]["FRealQty"]);
                }
                // The return bills: an organisation owns them, a line's give-away flag and note sit in their own keys, its link names the source table.
                foreach (int i in new[] { 5, 6 })
                {
                    // Kinds 5 and 6 are the two return bills; their numbers follow Bill's pattern
                    // of KFT plus iID+i.
                    JObject oModel = (JObject)ApiClient.Bills[oKinds[i].Item3 + "|KFT" + (iID + i)]["Model"];
                    Assert.Equal("BD_OwnerOrg", (string)oModel["FOwnerTypeIdHead"]);
                    JToken oLine = oModel["FPURMRBENTRY"][0];
                    // A value tuple checks both fields in one assertion.
                    Assert.Equal((false, ""), ((bool)oLine["FGiveAway"], (string)oLine["FNote"]));
                    Assert.NotNull(oLine["FInStockEntry_Link"][0]["FInStockEntry_Link_FSTableName"]);
                }
            }
            finally
            {
                Pub_Class.ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
                Directory.Delete(sDir, true);
                CleanUp();
            }
        }

        [Fact]
        public void Save_FailsWithItsMessage_ForAnUnknownModeAWrongSourceTypeAndAFailedLogin()
        {
            try
            {
                // One purchase-in model with its temp rows, reused by all four saves.
                ClsKf_POStockInBillMain oMain = (ClsKf_POStockInBillMain)Bill(new ClsKf_POStockInBillMain(), 0);
                string sErr = "";
                // NONE is no known mode, so the save fails with the purchase-in failure prefix.
                SetMode("NONE");
                Assert.False(new ClsKf_POStockInBill().set_SavePOStockInBill_New(oMain, "1103", ref sErr));
                Assert.StartsWith("保存外购入库单失败！", sErr);
                SetMode("CLOUD");
                // 1201 is not a source type this save accepts.
                Assert.False(new ClsKf_POStockInBill().set_SavePOStockInBill_New(oMain, "1201", ref sErr));
                Assert.Equal("错误的源单类型", sErr);
                // The shipped settings name no cloud account.
                Assert.False(new ClsKf_POStockInBill().set_SavePOStockInBill_New(oMain, "1103", ref sErr));
                Assert.Equal("生成外购入库单失败！登录失败！", sErr);
                // The purchase-return save also fails at login, with its own prefix.
                Assert.False(new ClsKf_POStockInBackBill().set_SavePOStockInBackBill_New(oMain, "1102", ref sErr));
                Assert.Equal("生成采购退料失败！登录失败！", sErr);
            }
            finally
            {
                CleanUp();
            }
        }
    }
}
