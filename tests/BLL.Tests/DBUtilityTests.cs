/*
 * Covers shared screens: the base view picker reached through ClsGy_UserGroup_View, the query
 * condition dialog run against the system log view, and the Excel loader. WithGroups seeds two
 * user groups with a T_dbu prefix and removes them however the test ends. Dialogs are answered in
 * advance through Ui.Answer.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BLL;
using DBUtility;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class DBUtilityTests
    {
        private static void WithGroups(Action<ClsCN> test)
        {
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into System_UserGroup (GroupName) values ('T_dbu甲'),('T_dbu乙')");
            try { test(oCn); }
            finally { oCn.RunProc("delete from System_UserGroup where GroupName like 'T_dbu%'"); }
        }

        [Fact]
        public void RefreshView_PickFillsTheViewsModel()
        {
            WithGroups(oCn =>
            {
                long id = Convert.ToInt64(oCn.RunProcReturn("select GroupID from System_UserGroup where GroupName='T_dbu乙'", "t").Tables[0].Rows[0][0]);
                ClsGy_UserGroup_View oView = new ClsGy_UserGroup_View();
                Ui.Answer(f =>
                {
                    DataGridView grd = ((frmBaseView)f).grdMain;
                    // Single throws unless exactly one row has that name; setting CurrentCell is
                    // what picks the row.
                    DataGridViewRow oRow = grd.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["角色名称"].Value.ToString() == "T_dbu乙");
                    grd.CurrentCell = oRow.Cells[0];
                    f.DialogResult = DialogResult.OK;
                });
                Assert.True(oView.RefreshView(" and GroupName like 'T_dbu%'"));
                // The id is read from oModel and the name from omodel, and the pick fills both.
                Assert.Equal(id, oView.oModel.HItemID);
                Assert.Equal("T_dbu乙", oView.omodel.GroupName);
            });
        }

        [Fact]
        public void RefreshViewDownMenu_CancelReturnsFalse()
        {
            WithGroups(oCn =>
            {
                ClsGy_UserGroup_View oView = new ClsGy_UserGroup_View();
                Ui.Answer(DialogResult.Cancel);
                Assert.False(oView.RefreshViewDownMenu(" and GroupName like 'T_dbu%'", 10, 10));
                // A cancelled list leaves the model untouched, so GroupName stays null.
                Assert.Null(oView.omodel.GroupName);
            });
        }

        [Fact]
        public void RefreshViewDownMenu_TakesALoneMatchWithoutAList()
        {
            WithGroups(oCn =>
            {
                ClsGy_UserGroup_View oView = new ClsGy_UserGroup_View();
                // Only one group matches, so no list opens and the Cancel answer goes unused; had
                // a list opened, Cancel would have made the call return false. The using block
                // disposes the answer.
                using (Ui.Answer(DialogResult.Cancel))
                {
                    Assert.True(oView.RefreshViewDownMenu(" and GroupName='T_dbu甲'", 10, 10));
                }
                Assert.Equal("T_dbu甲", oView.omodel.GroupName);
            });
        }

        [Fact]
        public void QueryCondition_FiltersTheSystemLog()
        {
            ClsCN oCn = new ClsCN();
            // The doubled quote stores a single quote in the first row's text.
            oCn.RunProc("insert into Xt_SystemLog (HNumber,GeginDate,userid,WorkList) values ('T1',now(),'测试','T_dbu''过滤'),('T1',now(),'测试','T_dbu其它')");
            try
            {
                frm_B_BillQueryCondition_New frm = new frm_B_BillQueryCondition_New();
                Assert.Equal("", frm.SqlStr);
                frm.ViewName = "h_v_Xt_SystemLogList";
                Ui.Answer(f =>
                {
                    frm.cmbHCol.SelectedItem = "操作内容";
                    // The value sits inside 'T_dbu'过滤', so the condition is a contains match, and
                    // its quote must reach the SQL intact; only that one row may match.
                    frm.txtHValue.Text = "dbu'过";
                    frm.cmdOK.PerformClick();
                });
                frm.ShowDialog();
                Assert.Equal("OK", frm.Tag);
                // SqlStr is a whole select over the chosen view, so an order by can be appended to
                // it.
                DataTable t = oCn.RunProcReturn(frm.SqlStr + " order by 日期 desc", "t").Tables[0];
                Assert.Equal("T_dbu'过滤", t.Rows.Cast<DataRow>().Single()["操作内容"]);
            }
            finally
            {
                oCn.RunProc("delete from Xt_SystemLog where WorkList like 'T_dbu%'");
            }
        }

        [Fact]
        public void OpenExcelData_LoadsTheNamedSheet()
        {
            DataGridView grd = new DataGridView { BindingContext = new BindingContext(), AllowUserToAddRows = false };
            // DataIn.xls must be in the test output folder with a sheet named 物料. Cell values
            // arrive as text, so the quantity is "3.5".
            Assert.True(Gy_BaseFun.OpenExcelData(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataIn.xls"), "物料", grd));
            Assert.Equal(2, grd.Rows.Count);
            Assert.Equal("螺母", grd.Rows[1].Cells["名称"].Value);
            Assert.Equal("3.5", grd.Rows[1].Cells["数量"].Value);
        }
    }
}
