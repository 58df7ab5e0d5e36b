/*
 * Exercises the shared ClsPub helpers against a live database through ClsCN and against a
 * temporary folder: bill ID and bill code counters, rights checks by user and by group, the system
 * log, and saving and restoring grid layouts. Each test writes only rows or files under test-only
 * keys. Each test removes them in a finally block, so a failed assertion still leaves the store as
 * it was.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsPubTests
    {
        [Fact]
        public void CreateBillID_GivesIncreasingIdsForOneKey()
        {
            string sMsg = "";
            try
            {
                // Two calls for the same key must return consecutive numbers. Only the step of one
                // is checked, not the start value, so values left by earlier runs or other keys do
                // not matter.
                long id1 = ClsPub.CreateBillID("T_pub_id", ref sMsg);
                long id2 = ClsPub.CreateBillID("T_pub_id", ref sMsg);
                Assert.True(id1 > 0, sMsg);
                Assert.Equal(id1 + 1, id2);
            }
            finally
            {
                // Removing the counter row for the key means the next run starts with no stored
                // value.
                new ClsCN().RunProc("delete from Xt_BillIDSet where HKey='T_pub_id'");
            }
        }

        [Fact]
        public void CreateBillCode_GivesTheNextNumberOfTheBillType()
        {
            string sMsg = "";
            try
            {
                // The code is the bill type followed by a six-digit counter. The expected values
                // assume no counter row for TPUB exists yet, and the cleanup below keeps that
                // true.
                Assert.Equal("TPUB000001", ClsPub.CreateBillCode("TPUB", ref sMsg, true));
                Assert.Equal("TPUB000002", ClsPub.CreateBillCode("TPUB", ref sMsg, true));
            }
            finally
            {
                new ClsCN().RunProc("delete from Xt_BillCodeSet where HBillType='TPUB'");
            }
        }

        [Fact]
        public void Security_Log_GrantsRightsOfTheUserAndOfHisGroupOnly()
        {
            ClsCN oCn = new ClsCN();
            try
            {
                // The operator belongs to group 990001. One right is given to the operator by name
                // and another to the group, so both ways of granting a right are covered.
                oCn.RunProc("insert into Gy_Czygl (Czybm,Czymc,GroupID) values ('T_pub','测试权限',990001)");
                oCn.RunProc("insert into System_UserRight (Czymc,HRightName) values ('测试权限','T_pub_User')");
                oCn.RunProc("insert into System_UserGroupRight (GroupID,HRightName) values (990001,'T_pub_Group')");
                Assert.True(ClsPub.Security_Log("T_pub_User", 1, false, "测试权限"));
                Assert.True(ClsPub.Security_Log("T_pub_Group", 1, false, "测试权限"));
                // A right that neither the user nor the group holds is refused, and the group's
                // right is refused when asked for another user name.
                Assert.False(ClsPub.Security_Log("T_pub_None", 1, false, "测试权限"));
                Assert.False(ClsPub.Security_Log("T_pub_Group", 1, false, "管理员"));
            }
            finally
            {
                oCn.RunProc("delete from Gy_Czygl where Czybm='T_pub'");
                oCn.RunProc("delete from System_UserRight where Czymc='测试权限'");
                oCn.RunProc("delete from System_UserGroupRight where GroupID=990001");
            }
        }

        [Fact]
        public void Add_Log_ShowsInTheSystemLogList()
        {
            ClsCN oCn = new ClsCN();
            try
            {
                // The first argument is left empty. The entry is read back through the list view,
                // whose workstation column is expected to hold this machine's name.
                ClsPub.Add_Log("", "退回订单：T_pub_01", "测试日志");
                DataTable dt = oCn.RunProcReturn("select * from h_v_Xt_SystemLogList where 用户='测试日志'", "t").Tables[0];
                Assert.Single(dt.Rows);
                Assert.Equal("退回订单：T_pub_01", dt.Rows[0]["操作内容"]);
                Assert.Equal(Environment.MachineName, dt.Rows[0]["工作站"]);
            }
            finally
            {
                oCn.RunProc("delete from Xt_SystemLog where userid='测试日志'");
            }
        }

        [Fact]
        public void GridView_IsSavedAndRestoredPerForm()
        {
            // A fresh folder under the temp path keeps the saved layout apart from other runs.
            string sPath = Path.Combine(Path.GetTempPath(), "T_pub_" + Guid.NewGuid().ToString("N"));
            try
            {
                DataGridView grd = new DataGridView();
                grd.Columns.Add("a", "A");
                grd.Columns.Add("b", "B");
                grd.Columns["a"].Width = 70;
                grd.Columns["b"].Visible = false;
                ClsPub.SaveGridView(grd, "T_pub_Form", sPath);
                // Resetting the grid and then making b visible again proves that the values seen
                // after GetGridView come from the file, not from the grid's own state.
                ClsPub.DefaultGridView(grd);
                grd.Columns["b"].Visible = true;
                ClsPub.GetGridView(grd, "T_pub_Form", sPath);
                Assert.Equal(70, grd.Columns["a"].Width);
                Assert.False(grd.Columns["b"].Visible);

                // Restoring into a grid with no columns must not throw. A form name with no saved
                // layout leaves the column at the DataGridView default width of 100.
                ClsPub.GetGridView(new DataGridView(), "T_pub_Form", sPath);
                DataGridView grdNew = new DataGridView();
                grdNew.Columns.Add("a", "A");
                ClsPub.GetGridView(grdNew, "T_pub_NoFile", sPath);
                Assert.Equal(100, grdNew.Columns["a"].Width);
            }
            finally
            {
                Directory.Delete(sPath, true);
            }
        }
    }
}
