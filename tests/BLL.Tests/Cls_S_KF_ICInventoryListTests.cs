/*
 * Seeds stock rows through ClsCN and ClsCNK3, then opens each of four stock list pickers and
 * answers its KF_ICInventoryList dialog through Ui.Answer. Picked grid rows must come back as
 * BillSelect items in the list's oBillSelectColl. A cancelled dialog must give false and leave
 * that collection empty. Every seeded row has a batch number starting with T_inv, which finally
 * uses to remove them from all three tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DBUtility;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class Cls_S_KF_ICInventoryListTests
    {
        [Fact]
        public void PickedRowsComeBackAsBillSelects_CancelGivesFalse()
        {
            ClsCN oCn = new ClsCN();
            ClsCNK3 oK3 = new ClsCNK3();
            try
            {
                // T_inv_0 has zero quantity and no aux property, MTO or dates; each grid is
                // expected to show only the other two batches.
                oCn.RunProc("insert into KF_ICInventory (HMaterID,HWHID,HSPID,HBatchNo,HAuxPropID,HMTONo,HProduceDate,HExpiryDate,HQty) values"
                    + " (9101,9201,9301,'T_inv_1',7,'T_MTO','2026-01-02','2027-01-02',5),(9101,9201,9301,'T_inv_2',7,'T_MTO','2026-01-02','2027-01-02',3),(9101,9201,9301,'T_inv_0',0,'',null,null,0)");
                oCn.RunProc("insert into KF_ICInventory_Mould (HMaterID,HWHID,HSPID,HBatchNo,HQty) values (9101,9201,9301,'T_inv_1',1),(9101,9201,9301,'T_inv_2',1)");
                oK3.RunProc("insert into ICInventory (FItemID,FStockID,FStockPlaceID,FBatchNo,FQty) values (9101,9201,9301,'T_inv_1',2),(9101,9201,9301,'T_inv_2',2)");

                Cls_S_KF_ICInventoryList oList = new Cls_S_KF_ICInventoryList { sKeyCol = "批次" };
                Cls_S_KF_ICInventoryList_IF oIF = new Cls_S_KF_ICInventoryList_IF();
                Cls_S_KF_ICInventoryList_K3 oK3List = new Cls_S_KF_ICInventoryList_K3();
                Cls_S_KF_ICInventoryList_Mould oMould = new Cls_S_KF_ICInventoryList_Mould { sKeyCol = "批次" };
                // Each pair holds a refresh call and the collection that is read after it, so
                // Refresh must refill that same list object.
                var oDialogs = new List<Tuple<Func<bool>, List<BillSelect>>>
                {
                    Tuple.Create<Func<bool>, List<BillSelect>>(() => oList.Refresh(), oList.oBillSelectColl),
                    Tuple.Create<Func<bool>, List<BillSelect>>(() => oIF.Refresh(" and 批次 like 'T_inv%'"), oIF.oBillSelectColl),
                    Tuple.Create<Func<bool>, List<BillSelect>>(() => oK3List.Refresh(" and 批次 like 'T_inv%'"), oK3List.oBillSelectColl),
                    Tuple.Create<Func<bool>, List<BillSelect>>(() => oMould.Refresh(), oMould.oBillSelectColl),
                };
                foreach (var oDialog in oDialogs)
                {
                    int iRows = 0;
                    // The answer runs on the next dialog shown: it counts the rows, selects all
                    // but T_inv_0 and closes with OK.
                    Ui.Answer(f =>
                    {
                        DataGridView grd = ((KF_ICInventoryList)f).grdMain;
                        iRows = grd.Rows.Count;
                        grd.ClearSelection();
                        foreach (DataGridViewRow oRow in grd.Rows)
                        {
                            oRow.Selected = oRow.Cells["批次"].Value.ToString() != "T_inv_0";
                        }
                        f.DialogResult = DialogResult.OK;
                    });
                    Assert.True(oDialog.Item1());
                    Assert.Equal(2, iRows);
                    Assert.Equal(new[] { "T_inv_1", "T_inv_2" }, oDialog.Item2.Select(b => b.BatchNo).OrderBy(s => s));
                    // Every pick maps material 9101 to BillMainID, warehouse 9201 to BillSubID and
                    // place 9301 to SPID, and has type JSKC.
                    Assert.All(oDialog.Item2, b => Assert.Equal("9101 9201 9301 JSKC", b.BillMainID + " " + b.BillSubID + " " + b.SPID + " " + b.BillType));

                    // Cancelling also clears the picks left over from the previous OK.
                    Ui.Answer(DialogResult.Cancel);
                    Assert.False(oDialog.Item1());
                    Assert.Empty(oDialog.Item2);
                }
                Ui.Answer(f => { ((KF_ICInventoryList)f).grdMain.SelectAll(); f.DialogResult = DialogResult.OK; });
                Assert.True(oIF.Refresh(" and 批次='T_inv_1'"));
                BillSelect oPick = oIF.oBillSelectColl.Single();
                // The _IF list also carries the aux property, the MTO number in BillNo, and both
                // dates as yyyy-MM-dd text.
                Assert.Equal("7 T_MTO 2026-01-02 2027-01-02", oPick.HAuxPropID + " " + oPick.BillNo + " " + oPick.HProduceDate + " " + oPick.HExpiryDate);
            }
            finally
            {
                oCn.RunProc("delete from KF_ICInventory where HBatchNo like 'T_inv%'");
                oCn.RunProc("delete from KF_ICInventory_Mould where HBatchNo like 'T_inv%'");
                oK3.RunProc("delete from ICInventory where FBatchNo like 'T_inv%'");
            }
        }
    }
}
