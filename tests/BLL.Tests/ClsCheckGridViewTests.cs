/*
 * Checks the row validators of ClsCheckGridView on a three-row grid: a quantity must be positive,
 * and an ID cell must be neither empty nor "0".
 */
using System.Windows.Forms;
using Xunit;

namespace BLL.Tests
{
    public class ClsCheckGridViewTests
    {
        [Fact]
        public void Checks_RejectRowsWithoutAQuantityOrAnID()
        {
            // With AllowUserToAddRows off, the grid holds only the three added rows, indexed 0 to
            // 2.
            DataGridView g = new DataGridView { AllowUserToAddRows = false };
            g.Columns.Add("HQty", "数量");
            g.Columns.Add("HID", "内码");
            g.Rows.Add("2.5", 7);
            g.Rows.Add("-1", null);
            g.Rows.Add("0", "0");
            // The arguments are the grid, the column, then the row: 2.5 passes, while -1 and 0
            // fail.
            Assert.True(ClsCheckGridView.Fun_CheckQty(g, 0, 0));
            Assert.False(ClsCheckGridView.Fun_CheckQty(g, 0, 1));
            Assert.False(ClsCheckGridView.Fun_CheckQty(g, 0, 2));
            // The ID checks pass on 7 and fail on null (row 1) and on "0" (row 2).
            Assert.True(ClsCheckGridView.Fun_CheckWareHouse(g, 1, 0) && ClsCheckGridView.Fun_CheckStockPlace(g, 1, 0) && ClsCheckGridView.Fun_CheckUnit(g, 1, 0));
            Assert.False(ClsCheckGridView.Fun_CheckWareHouse(g, 1, 1) || ClsCheckGridView.Fun_CheckStockPlace(g, 1, 2) || ClsCheckGridView.Fun_CheckUnit(g, 1, 1));
        }
    }
}
