/*
 * Opens the up/down bill list with a fixed query of three rows belonging to two bills. It checks
 * row order, the hidden id column, the quantity total, the record and bill counts, the shading of
 * each bill, and the lines printed through a template.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BLL.Tests
{
    public class Xt_UpDownBillListTests
    {
        /// <summary>
        /// D01 has one row with quantity 2.5, and D02 has 4.0 and a null, so the expected total is
        /// 2.5+4.0=6.5.
        /// </summary>
        private const string sSQL = "select 'D01' as 单据号,1 as hsubid,10 as hmainid,'1101' as 单据类型,2.5 as 数量"
            + " union all select 'D02',1,11,'1102',4.0"
            + " union all select 'D02',2,11,'1102',null";

        private static Xt_UpDownBillList Open()
        {
            Xt_UpDownBillList f = new Xt_UpDownBillList { sSQL_Out = sSQL };
            f.Show();
            DataGridView grd = (DataGridView)f.Controls.Find("grdMain", true)[0];
            Ui.WaitFor(() => grd.Rows.Count > 0);
            return f;
        }

        [Fact]
        public void ShowsTheRowsOfTheQueryWithTheirTotals()
        {
            Xt_UpDownBillList f = Open();
            DataGridView grd = (DataGridView)f.Controls.Find("grdMain", true)[0];
            DataGridView grdSum = (DataGridView)f.Controls.Find("grdSum", true)[0];
            // Both D02 rows are expected before D01.
            Assert.Equal(new[] { "D02", "D02", "D01" }, grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["单据号"].Value).ToArray());
            Assert.False(grd.Columns["hmainid"].Visible);
            grd.Columns["单据号"].Width = 120; // a width change, as when the user drags it, runs the totals
            Assert.Equal(6.5, Convert.ToDouble(grdSum.Rows[0].Cells[grd.Columns["数量"].Index].Value));
            Assert.Equal("共有 3 条记录", f.Controls.Find("lbljl", true)[0].Text);
            // Two bills, the rows of one bill shaded alike.
            Assert.Equal("查询出 2 张单据", f.Controls.Find("lbldj", true)[0].Text);
            // Both rows of D02 share Lavender, and D01 is White.
            Assert.Equal(new[] { "Lavender", "Lavender", "White" }, grd.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor.Name).ToArray());
            f.Close();
        }

        [Fact]
        public void PrintsTheGridsRowsThroughTheChosenTemplate()
        {
            Xt_UpDownBillList f = Open();
            DataGridView grd = (DataGridView)f.Controls.Find("grdMain", true)[0];
            // Each expected line has an empty 日期 value between type and quantity, matching the
            // header.
            string[] rows = grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["单据号"].Value + "\t" + r.Cells["单据类型"].Value + "\t\t" + r.Cells["数量"].Value).ToArray();
            string[] lines = Print.Run(f, "上下查单据列表");
            f.Close();
            // lines[0] is the title, and the field names come next.
            Assert.Equal("单据号\t单据类型\t日期\t数量", lines[1]);
            Assert.Equal(rows, lines.Skip(2));
        }
    }
}
