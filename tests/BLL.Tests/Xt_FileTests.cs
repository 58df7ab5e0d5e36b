/*
 * Runs the Xt_File attachment form against the database. One test uploads a random temp file
 * through the file dialog, views it, downloads it, deletes it, and checks that both tables are
 * left empty. The other saves a column width, reloads the form, and then resets the width. The
 * constructor sets the shared ClsPub values the form reads.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class Xt_FileTests
    {
        /// <summary>
        /// The trailing separator is trimmed so that sDir + "/a/" gives a single path.
        /// </summary>
        private readonly string sDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

        public Xt_FileTests()
        {
            // AppPath is the root for the viewed-file folder a and the GridView layout file that
            // the asserts below read.
            Pub_Class.ClsPub.AppPath = sDir;
            Pub_Class.ClsPub.CurUserName = "测试";
        }

        // Opens the form for a bill and waits for timer1 to list its attachments.
        private static Xt_File Open(string sBillNo, out DataGridView grd)
        {
            Xt_File frm = new Xt_File { HBillNo = sBillNo, HBillType = "TEST" };
            frm.Show();
            DataGridView g = grd = (DataGridView)frm.Controls.Find("grdMain", true)[0];
            // WaitFor gives up after five seconds, so the Assert that follows is what reports a
            // timeout.
            Ui.WaitFor(() => g.DataSource != null);
            Assert.NotNull(g.DataSource);
            return frm;
        }

        private static void Click(Form frm, string sButton)
        {
            ((ToolStrip)frm.Controls.Find("Tool", true)[0]).Items[sButton].PerformClick();
        }

        [Fact]
        public void UploadListOpenDownloadDelete()
        {
            // The bill number is built from Ticks, so each run has its own bill and its list
            // starts empty.
            string sNo = "XTF" + DateTime.Now.Ticks;
            string sName = sNo + ".bin";
            string sSrc = Path.Combine(Path.GetTempPath(), sName);
            string sTarget = Path.Combine(Path.GetTempPath(), sNo + "_down.bin");
            byte[] bData = new byte[3000];
            new Random().NextBytes(bData);
            File.WriteAllBytes(sSrc, bData);
            DataGridView grd;
            Xt_File frm = Open(sNo, out grd);
            try
            {
                Assert.Equal(0, grd.Rows.Count);

                // The answer is armed before the click because the click blocks inside the modal
                // file dialog. The timer then fires within that dialog's message loop.
                Ui.Answer(f => Ui.FileName(f, sSrc));
                Click(frm, "Loading");
                Assert.Equal(1, grd.Rows.Count);
                Assert.Equal(sName, grd.Rows[0].Cells["文件名"].Value);
                // The id is kept so that both tables can be checked once the attachment is
                // deleted.
                long id = (long)grd.Rows[0].Cells["HMainID"].Value;

                // Viewing writes AppPath\a\<name>, then Process.Start; Mono has no program to open it.
                try { Click(frm, "ck"); } catch (Win32Exception) { }
                Assert.Equal(bData, File.ReadAllBytes(sDir + "/a/" + sName));

                // Once the target name is typed, the download opens a further box, and the inner
                // Answer closes it with OK. After the download, the viewed copy in a must be gone.
                Ui.Answer(f => { Ui.Answer(DialogResult.OK); Ui.FileName(f, sTarget); });
                Click(frm, "xz");
                Assert.Equal(bData, File.ReadAllBytes(sTarget));
                Assert.False(File.Exists(sDir + "/a/" + sName));

                // OK confirms the delete prompt.
                Ui.Answer(DialogResult.OK);
                Click(frm, "sc");
                Assert.Equal(0, grd.Rows.Count);
                ClsCN oCn = new ClsCN();
                Assert.Equal(0, oCn.RunProcReturn("select * from Xt_FileList where HInterID=" + id, "t").Tables[0].Rows.Count);
                Assert.Equal(0, oCn.RunProcReturn("select * from Xt_Accessories where HInterID=" + id, "t").Tables[0].Rows.Count);
            }
            finally
            {
                frm.Close();
                File.Delete(sSrc);
                File.Delete(sTarget);
                File.Delete(sDir + "/a/" + sName);
                // The joined delete clears this bill's rows from both tables, even when the test
                // stopped partway through.
                new ClsCN().RunProc("delete a, f from Xt_FileList f left join Xt_Accessories a on a.HInterID=f.HInterID where f.HBillNo='" + sNo + "'");
            }
        }

        [Fact]
        public void ColumnWidthsAreSavedAndReset()
        {
            DataGridView grd;
            Xt_File frm = Open("XTF-GRID", out grd);
            try
            {
                // 222 is not the default width of 100, so the reload shows whether the width was
                // saved.
                grd.Columns["文件名"].Width = 222;
                Click(frm, "bclk");
                frm.Close();
                frm = Open("XTF-GRID", out grd);
                Assert.Equal(222, grd.Columns["文件名"].Width);

                Click(frm, "mrlk");
                frm.Close();
                frm = Open("XTF-GRID", out grd);
                Assert.Equal(100, grd.Columns["文件名"].Width);
            }
            finally
            {
                frm.Close();
                // The saved layout is removed so that later runs start from the default widths.
                File.Delete(sDir + "/GridView/Xt_File.txt");
            }
        }
    }
}
