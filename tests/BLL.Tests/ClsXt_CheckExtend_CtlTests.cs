/*
 * Drives an extension sheet through its life: it is added, read back, signed step by step and
 * returned, and a second sheet is deleted. The test runs as a made-up manager set in
 * ClsPub.CurUserName. In finally it restores the real user and removes every T_ce_ sheet and its
 * log rows.
 */
using System;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsXt_CheckExtend_CtlTests
    {
        private static ClsXt_CheckExtend_Ctl Add(string sBillNo)
        {
            ClsXt_CheckExtend_Ctl oCtl = new ClsXt_CheckExtend_Ctl();
            oCtl.omodel.HBillNo = sBillNo;
            // The quote in the customer number checks that the value survives the round trip.
            oCtl.omodel.HCusNumber = "C'01";
            oCtl.omodel.HCommDate = new DateTime(2026, 12, 20);
            oCtl.omodel.HRequester = "业务员";
            oCtl.omodel.HRequestDate = DateTime.Today.ToShortDateString();
            string sMsg = "";
            Assert.True(oCtl.AddBill(ref sMsg), sMsg);
            return oCtl;
        }

        [Fact]
        public void SheetIsAddedSignedStepByStepReturnedAndDeleted()
        {
            string sUser = ClsPub.CurUserName, sMsg = "";
            ClsPub.CurUserName = "T_ce_经理";
            try
            {
                ClsXt_CheckExtend_Ctl oCtl = Add("T_ce_1");
                Assert.True(oCtl.ShowBill("T_ce_1", ref sMsg));
                // A new sheet waits on the 部门经理 step. The expected date text assumes a culture
                // whose short date reads 2026/12/20.
                Assert.Equal("C'01 2026/12/20 部门经理", oCtl.omodel.HCusNumber + " " + oCtl.omodel.HCommDate.ToShortDateString() + " " + oCtl.omodel.HCheckItem);

                // Signing as a step other than the waiting one fails with 审核失败！.
                Assert.False(oCtl.CheckBill("T_ce_1", DateTime.Today, "主管经理", "", ref sMsg));
                Assert.Equal("审核失败！", sMsg);
                Assert.True(oCtl.CheckBill("T_ce_1", new DateTime(2026, 12, 14), "部门经理", "同意", ref sMsg));
                Assert.Equal("部门经理审核成功！", sMsg);
                oCtl.ShowBill("T_ce_1", ref sMsg);
                // The right step stores the user, date and note in the manager fields and moves
                // the sheet on to 主管经理.
                Assert.Equal("T_ce_经理 2026/12/14 同意 主管经理", oCtl.omodel.HManager + " " + oCtl.omodel.HManagerDate + " " + oCtl.omodel.HManagerNote + " " + oCtl.omodel.HCheckItem);

                Assert.True(oCtl.CloseBill("T_ce_1", ref sMsg));
                Assert.False(oCtl.ShowBill("T_ce_1", ref sMsg));
                // Returning the sheet removes it and writes one log row naming the bill under the
                // current user.
                Assert.Equal(1, new ClsCN().RunProcReturn("select * from Xt_SystemLog where WorkList='退回订单：T_ce_1' and userid='T_ce_经理'", "Xt_SystemLog").Tables[0].Rows.Count);

                ClsXt_CheckExtend_Ctl oDel = Add("T_ce_2");
                oDel.ShowBill("T_ce_2", ref sMsg);
                // DeleteBill takes the HItemID, so ShowBill must load the sheet first.
                Assert.True(oDel.DeleteBill(oDel.omodel.HItemID, ref sMsg));
                Assert.False(oDel.ShowBill("T_ce_2", ref sMsg));
                Assert.Equal("单据未找到！", sMsg);
            }
            finally
            {
                ClsPub.CurUserName = sUser;
                new ClsCN().RunProc("delete from A3_SeOrderBill_CheckExtend where HBillNo like 'T_ce_%'");
                new ClsCN().RunProc("delete from Xt_SystemLog where WorkList like '退回订单：T_ce_%'");
            }
        }
    }
}
