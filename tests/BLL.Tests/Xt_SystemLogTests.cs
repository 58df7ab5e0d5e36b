/*
 * Tests the system log screen. It writes two marked entries, shows the form, filters it to one
 * mark, and deletes one row. The form's private controls are reached through reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DBUtility;
using ClsPub = Pub_Class.ClsPub;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class Xt_SystemLogTests
    {
        /// <summary>
        /// GetField returns null for a field name that does not exist, and then GetValue throws.
        /// </summary>
        private static T Field<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void Screen_BrowsesFiltersAndDeletesEntries()
        {
            string sMark = "T_log" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ClsPub.Add_Log("", sMark + "旧", "测试");
            ClsPub.Add_Log("", sMark, "测试");
            ClsCN oCn = new ClsCN();
            // The date of the exact-mark entry is moved a day ahead, and the asserts below expect
            // that entry to show first.
            oCn.RunProc("update Xt_SystemLog set GeginDate=now()+interval 1 day where WorkList='" + sMark + "'");
            Xt_SystemLog frm = new Xt_SystemLog();
            try
            {
                frm.Show();
                DataGridView grd = Field<DataGridView>(frm, "grdMain");
                Ui.WaitFor(() => grd.Rows.Count > 0);
                Assert.Equal(sMark, grd.Rows[0].Cells["操作内容"].Value);

                Ui.Answer(f =>
                {
                    frm_B_BillQueryCondition_New q = (frm_B_BillQueryCondition_New)f;
                    q.cmbHCol.SelectedItem = "操作内容";
                    q.txtHValue.Text = sMark;
                    q.cmdOK.PerformClick();
                });
                Field<ToolStripButton>(frm, "cx").PerformClick();
                Assert.Equal(2, grd.Rows.Count);

                grd.CurrentCell = grd.Rows[1].Cells["操作内容"];
                // The delete asks in a dialog. That dialog arms an answer for the next box and is
                // itself closed with OK.
                Ui.Answer(f =>
                {
                    Ui.Answer(DialogResult.OK);
                    f.DialogResult = DialogResult.OK;
                });
                Field<ToolStripButton>(frm, "sc").PerformClick();
                Assert.Equal(1, grd.Rows.Count);
                Assert.Equal(sMark, grd.Rows[0].Cells["操作内容"].Value);
            }
            finally
            {
                frm.Close();
                // The prefix LIKE also removes the entry that ends in 旧.
                oCn.RunProc("delete from Xt_SystemLog where WorkList like '" + sMark + "%'");
            }
        }
    }
}
