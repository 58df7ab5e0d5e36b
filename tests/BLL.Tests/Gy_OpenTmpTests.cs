/*
 * Opens the template picker for one module, adds a template and chooses it, then opens the picker
 * again and cancels. Dialog actions run from a timer while ShowDialog blocks. A template of
 * another module is seeded to check that it is not listed, and both test templates are deleted in
 * finally.
 */
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class Gy_OpenTmpTests
    {
        /// <summary>
        /// Shows the dialog modally and runs act on it once it is open.
        /// </summary>
        private static void ShowWith(Gy_OpenTmp fTmp, System.Action act)
        {
            Timer oTimer = new Timer { Interval = 100 };
            // The tick runs inside the modal loop; stopping the timer first makes act run only
            // once.
            oTimer.Tick += (s, e) => { oTimer.Stop(); act(); };
            oTimer.Start();
            fTmp.ShowDialog();
        }

        [Fact]
        public void ChoosingATemplateOfTheModuleGivesItsNameAndCancelGivesNone()
        {
            try
            {
                new ClsCN().RunProc("insert into Gy_OpenTmp (HNumber,HName,HModel) values ('T_pub_O1','别的模块','T_pub_Other')");
                int iRowsBefore = -1, iRowsAfter = -1;
                Gy_OpenTmp fTmp = new Gy_OpenTmp { sBillName = "T_pub_Mod", sBillModel = "测试模块" };
                ShowWith(fTmp, () =>
                {
                    iRowsBefore = fTmp.grdMain.Rows.Count;
                    fTmp.txtHNumber.Text = "T_pub_01";
                    fTmp.txtHName.Text = "测试模板";
                    fTmp.cmdAdd.PerformClick();
                    fTmp.cmdOK.PerformClick();
                });
                // Zero rows means the other module's template is not listed.
                Assert.Equal(0, iRowsBefore);
                Assert.Equal(ClsPub.Enum_OKTag.OpenFao, fTmp.OKTag);
                // OK after adding gives OpenFao and the added template's name.
                Assert.Equal("测试模板", fTmp.sOpenTmp);

                Gy_OpenTmp fCancel = new Gy_OpenTmp { sBillName = "T_pub_Mod", sBillModel = "测试模块" };
                ShowWith(fCancel, () =>
                {
                    iRowsAfter = fCancel.grdMain.Rows.Count;
                    fCancel.cmdCancel.PerformClick();
                });
                // The second dialog lists just the template added above, and cancel leaves
                // sOpenTmp empty.
                Assert.Equal(1, iRowsAfter);
                Assert.NotEqual(ClsPub.Enum_OKTag.OpenFao, fCancel.OKTag);
                Assert.Equal("", fCancel.sOpenTmp);
            }
            finally
            {
                new ClsCN().RunProc("delete from Gy_OpenTmp where HNumber in ('T_pub_O1','T_pub_01')");
            }
        }
    }
}
