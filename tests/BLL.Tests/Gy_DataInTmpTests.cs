/*
 * Loads the 物料 sheet of DataIn.xls into the import screen. It then checks that printing gives a
 * title line, the header and then the grid's rows, and that the export button writes the same
 * header and rows to a gb2312 file. The base screen names no sheet and must refuse the file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BLL.Tests
{
    public class Gy_DataInTmpTests
    {
        private class DataIn : Gy_DataInTmp
        {
            public override void initData()
            {
                // The base runs first, so the sheet name set after it is kept.
                base.initData();
                sSheetName = "物料";
            }
        }

        [Fact]
        public void LoadsTheSheetAndPrintsTheGridsRows()
        {
            DataIn f = new DataIn();
            f.Show();
            f.ExcelPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataIn.xls");
            Assert.True(f.OpenExcelData());
            DataGridView grd = (DataGridView)f.Controls.Find("grdMain", true)[0];
            Assert.Equal(2, grd.Rows.Count);
            string[] rows = grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["代码"].Value + "\t" + r.Cells["名称"].Value + "\t" + r.Cells["数量"].Value).ToArray();

            string[] lines = Print.Run(f, "数据导入列表");
            Assert.Equal("代码\t名称\t数量", lines[1]);
            Assert.Equal(rows, lines.Skip(2));

            string sFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "T_dc" + DateTime.Now.Ticks + ".xls");
            Ui.Answer(d =>
            {
                // Answers the dialog that follows the save dialog. While the file does not exist
                // yet, it replies Yes and queues OK for the message that comes next; otherwise it
                // replies OK.
                Ui.Answer(m =>
                {
                    if (!System.IO.File.Exists(sFile))
                    {
                        Ui.Answer(DialogResult.OK);
                    }
                    m.DialogResult = System.IO.File.Exists(sFile) ? DialogResult.OK : DialogResult.Yes;
                });
                Ui.FileName(d, sFile);
            });
            ((ToolStrip)f.Controls.Find("Tool", true)[0]).Items["dc"].PerformClick();
            f.Close();
            Assert.Equal(lines.Skip(1), System.IO.File.ReadAllLines(sFile, System.Text.Encoding.GetEncoding("gb2312")));
            System.IO.File.Delete(sFile);

            // A screen that names no sheet refuses the file instead of failing.
            Gy_DataInTmp g = new Gy_DataInTmp();
            g.Show();
            g.ExcelPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataIn.xls");
            // OK closes the message shown on refusal.
            Ui.Answer(DialogResult.OK);
            Assert.False(g.OpenExcelData());
            g.Close();
        }
    }
}
