/*
 * Checks that ClsGridListSum builds a one-row total grid under a main grid, lined up by display
 * position rather than by column index. Calls run in the order BuildTotalCols, SetGridsum, Total.
 * A hidden column, a set width and a moved column in the main grid must all be mirrored.
 */
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace BLL.Tests
{
    public class ClsGridListSumTests
    {
        [Fact]
        public void Total_SumsTheChosenColumnsUnderTheMainGrid()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("hmainid", typeof(long));
            dt.Columns.Add("单据号", typeof(string));
            dt.Columns.Add("数量", typeof(decimal));
            dt.Columns.Add("备注", typeof(string));
            dt.Rows.Add(1L, "A1", 1.5m, "x");
            dt.Rows.Add(2L, "A2", 2m, "12");
            using (Form frm = new Form())
            {
                DataGridView grdMain = new DataGridView { AllowUserToAddRows = false };
                DataGridView grdSum = new DataGridView { AllowUserToAddRows = false };
                frm.Controls.Add(grdMain);
                frm.Controls.Add(grdSum);
                frm.Show();
                grdMain.DataSource = dt;
                // Hiding column 0, widening column 2 and moving column 0 to display position 3
                // make index and position differ, so the asserts test the alignment.
                grdMain.Columns[0].Visible = false;
                grdMain.Columns[2].Width = 60;
                grdMain.Columns[0].DisplayIndex = 3;
                ClsGridListSum oSum = new ClsGridListSum { ogrdMain = grdMain, oGridsum = grdSum };

                // All four columns are chosen for totals.
                oSum.BuildTotalCols("0,1,2,3".Split(','));
                oSum.SetGridsum();
                oSum.Total();
                // 合计表格按主表格的显示位置对齐
                DataGridViewCellCollection oCells = grdSum.Rows[0].Cells;
                Assert.Equal(1, grdSum.Rows.Count);
                Assert.False(grdSum.Columns[grdMain.Columns[0].DisplayIndex].Visible);
                Assert.Equal(60, grdSum.Columns[grdMain.Columns[2].DisplayIndex].Width);
                // The label goes into the bill-number column, which after the move is the first
                // one shown.
                Assert.Equal("合计", oCells[grdMain.Columns[1].DisplayIndex].Value);
                // The quantities sum to 1.5 + 2 = 3.5.
                Assert.Equal(3.5, oCells[grdMain.Columns[2].DisplayIndex].Value);
                // The remark column holds "x" and "12"; "x" adds nothing, giving 12.0.
                Assert.Equal(12.0, oCells[grdMain.Columns[3].DisplayIndex].Value);

                // With an empty column list, Total leaves the quantity cell as "".
                oSum.BuildTotalCols(new[] { "" });
                oSum.Total();
                Assert.Equal("", oCells[grdMain.Columns[2].DisplayIndex].Value);
            }
        }
    }
}
