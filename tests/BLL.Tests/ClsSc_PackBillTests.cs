/*
 * Runs one scenario over the split, double and union pack bills. Lines are saved to a temporary
 * table under a bill's HInterID, read back, and then moved under the main record when that bill is
 * saved. Each tuple holds the kind name, which also builds the table names, a line save, a bill
 * save and a temp line read. After each kind, rows for both test IDs are deleted from the main,
 * line and temp tables, even when an assertion fails.
 */
using System;
using System.Data;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsSc_PackBillTests
    {
        /// <summary>
        /// A custom delegate is needed because Func cannot carry the ref error parameter that the
        /// save methods take.
        /// </summary>
        private delegate bool SaveLine(long lInterID, ref string sErr);

        [Fact]
        public void LinesWaitUnderTheBillUntilTheBillIsSaved()
        {
            ClsSc_PackSplitBill oSplit = new ClsSc_PackSplitBill();
            ClsSc_PackDoubleBill oDouble = new ClsSc_PackDoubleBill();
            ClsSc_PackUnionBill oUnion = new ClsSc_PackUnionBill();
            // All three kinds get the same barcode, material, quantity and bill values, so one set
            // of checks fits each of them.
            var oKinds = new[]
            {
                Tuple.Create<string, SaveLine, SaveLine, Func<long, DataSet>>("Split",
                    (long l, ref string e) => oSplit.set_SavePackSplitBill_Temp(new Model.ClsSc_PackSplitBillSub { HInterID = l, HBarCode = "T_pk_1", HMaterID = 9101, HQty = 2.5 }, ref e),
                    (long l, ref string e) => oSplit.set_SavePackSplitBill(new Model.ClsSc_PackSplitBillMain { HInterID = l, HBillNo = "T_pk_B", HBarCode = "T_pk_Box" }, ref e),
                    l => oSplit.GetSc_PackSplitBillSub_Temp(l, "")),
                Tuple.Create<string, SaveLine, SaveLine, Func<long, DataSet>>("Double",
                    (long l, ref string e) => oDouble.set_SavePackDoubleBill_Temp(new Model.ClsSc_PackDoubleBillSub { HInterID = l, HBarCode = "T_pk_1", HMaterID = 9101, HQty = 2.5 }, ref e),
                    (long l, ref string e) => oDouble.set_SavePackDoubleBill(new Model.ClsSc_PackDoubleBillMain { HInterID = l, HBillNo = "T_pk_B", HBarCode = "T_pk_Box" }, ref e),
                    l => oDouble.GetSc_PackDoubleBillSub_Temp(l, "")),
                Tuple.Create<string, SaveLine, SaveLine, Func<long, DataSet>>("Union",
                    (long l, ref string e) => oUnion.set_SavePackUnionBill_Temp(new Model.ClsSc_PackUnionBillSub { HInterID = l, HBarCode = "T_pk_1", HMaterID = 9101, HQty = 2.5 }, ref e),
                    (long l, ref string e) => oUnion.set_SavePackUnionBill(new Model.ClsSc_PackUnionBillMain { HInterID = l, HBillNo = "T_pk_B", HBarCode = "T_pk_Box" }, ref e),
                    l => oUnion.GetSc_PackUnionBillSub_Temp(l, "")),
            };
            ClsCN oCn = new ClsCN();
            foreach (var oKind in oKinds)
            {
                string sTable = "Sc_Pack" + oKind.Item1 + "Bill", sErr = "";
                try
                {
                    // Lines go in under two IDs so the checks can show that saving bill 9901
                    // leaves 9902's line waiting.
                    Assert.True(oKind.Item2(9901, ref sErr), sErr);
                    Assert.True(oKind.Item2(9902, ref sErr), sErr);
                    DataTable oLines = oKind.Item4(9901).Tables[0];
                    Assert.Equal("T_pk_1 9101 2.5", oLines.Rows[0]["HBarCode"] + " " + oLines.Rows[0]["HMaterID"] + " " + Convert.ToDouble(oLines.Rows[0]["HQty"]));
                    Assert.Single(oLines.Rows);

                    // Saving bill 9901 empties its temp lines while 9902 keeps one. The join then
                    // finds one line with barcode T_pk_1 under the saved head, with its bill
                    // number and box barcode.
                    Assert.True(oKind.Item3(9901, ref sErr), sErr);
                    Assert.Empty(oKind.Item4(9901).Tables[0].Rows);
                    Assert.Single(oKind.Item4(9902).Tables[0].Rows);
                    Assert.Equal("T_pk_B T_pk_Box 1", string.Join(" ", oCn.RunProcReturn("select m.HBillNo,m.HBarCode,count(*) from " + sTable + "Main m join " + sTable + "Sub s on s.HInterID=m.HInterID where m.HInterID=9901 and s.HBarCode='T_pk_1' group by m.HBillNo,m.HBarCode", sTable)
                        .Tables[0].Rows[0].ItemArray));
                    // Saving 9901 a second time is expected to fail and to report a message.
                    Assert.False(oKind.Item3(9901, ref sErr));
                    Assert.NotEqual("", sErr);
                }
                finally
                {
                    oCn.RunProc("delete from " + sTable + "Main where HInterID in (9901,9902)");
                    oCn.RunProc("delete from " + sTable + "Sub where HInterID in (9901,9902)");
                    oCn.RunProc("delete from " + sTable + "Sub_Temp where HInterID in (9901,9902)");
                }
            }
        }
    }
}
