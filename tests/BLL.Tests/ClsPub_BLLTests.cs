/*
 * Drives the grid, combo box and text box helpers of ClsPub_BLL on controls built in memory. Rows
 * for warehouses, price breaks and bill sources, plus a check procedure, are added under test keys
 * and removed in finally blocks. Grid builds the controls each test works on. The lambdas handed
 * to Ui.Answer act on the form they receive: they pick a date, set a dialog result or record the
 * form's text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsPub_BLLTests
    {
        internal static DataGridView Grid(int iCols, int iRows)
        {
            // With AllowUserToAddRows off, the grid holds exactly iRows rows and no trailing
            // new-row line, so row indexes and counts match the data. With zero rows, nothing is
            // added.
            DataGridView grd = new DataGridView { AllowUserToAddRows = false, ColumnCount = iCols };
            if (iRows > 0)
            {
                grd.Rows.Add(iRows);
            }
            return grd;
        }

        [Fact]
        public void CopyWarehouse_IntoOneRowAndEveryKeyedRow()
        {
            ClsCN oCn = new ClsCN();
            long wh = ClsIF_ViewsTests.Insert(oCn, "Gy_Warehouse", "T_pbW");
            try
            {
                // Rows 0 and 2 carry a key in column 0, one as a number and one as text, while row
                // 1 has none.
                DataGridView grd = Grid(4, 3);
                grd.Rows[0].Cells[0].Value = 5;
                grd.Rows[2].Cells[0].Value = "6";
                // Without a row argument, every keyed row gets the warehouse ID, name and number,
                // and the unkeyed row 1 stays empty.
                ClsPub_BLL.SetGridWarehouse_IF(wh, grd, 0, 1, 2, 3);
                Assert.Equal(new object[] { wh, "名T_pbW", "T_pbW" }, new[] { grd.Rows[2].Cells[1].Value, grd.Rows[2].Cells[2].Value, grd.Rows[2].Cells[3].Value });
                Assert.Equal(wh, grd.Rows[0].Cells[1].Value);
                Assert.Null(grd.Rows[1].Cells[1].Value);
                // With row 1 named and warehouse ID 0, nothing is written. The K3 variant then
                // fills that same unkeyed row with the name.
                ClsPub_BLL.SetGridWarehouse_IF(0, grd, 0, 1, 1, 2, 3);
                Assert.Null(grd.Rows[1].Cells[1].Value);
                ClsPub_BLL.SetGridWarehouse_K3(wh, grd, 0, 1, 1, 2, 3);
                Assert.Equal("名T_pbW", grd.Rows[1].Cells[2].Value);
            }
            finally
            {
                oCn.RunProc("delete from Gy_Warehouse where HItemID=" + wh);
            }
        }

        [Fact]
        public void Price_TakesTheBreakForMaterialSupplierDateAndQty()
        {
            ClsCN oCn = new ClsCN();
            // The tick count modulo 1000000000 gives a material ID that is unlikely to clash with
            // real rows.
            long lMater = DateTime.Now.Ticks % 1000000000;
            // The four rows are two quantity breaks for supplier 3 starting at 0 and 100, one row
            // for supplier 4 and one row with HSelFlag 1. All of them are valid through 2026.
            oCn.RunProc("insert into Gy_MaterPrice (HSelFlag,HMaterID,HSupID,HBeginDate,HEndDate,HQtyFrom,HPrice) values " +
                "(0," + lMater + ",3,'2026-01-01','2026-12-31',0,10.123456),(0," + lMater + ",3,'2026-01-01','2026-12-31',100,9.5)," +
                "(0," + lMater + ",4,'2026-01-01','2026-12-31',0,20),(1," + lMater + ",3,'2026-01-01','2026-12-31',0,15)");
            try
            {
                DataGridView grd = Grid(4, 1);
                grd.Rows[0].Cells[0].Value = lMater;
                grd.Rows[0].Cells[1].Value = "10";
                DateTime d = new DateTime(2026, 6, 1);
                ClsPub_BLL.SetGridMaterProPrice(3, d, 1, grd, 0, 0, 2, 3);
                // Quantity 10 falls in the break from 0, so the price 10.123456 is rounded to
                // 10.1235. The optional fourth column is written as well.
                Assert.Equal((10.1235, "17"), (grd.Rows[0].Cells[2].Value, grd.Rows[0].Cells[3].Value));
                grd.Rows[0].Cells[1].Value = "150";
                // Quantity 150 reaches the break from 100, so the price becomes 9.5 instead of the
                // first break's price.
                ClsPub_BLL.SetGridMaterProPrice(3, d, 1, grd, 0, 0, 2);
                Assert.Equal(9.5, grd.Rows[0].Cells[2].Value);
                // The selling variant takes the HSelFlag 1 row, giving 15.
                ClsPub_BLL.SetGridMaterSelPrice(3, d, 1, grd, 0, 0, 2);
                Assert.Equal(15.0, grd.Rows[0].Cells[2].Value);
                // A date past the end of every range finds no price, and the cell keeps 15.
                ClsPub_BLL.SetGridMaterProPrice(3, new DateTime(2027, 1, 1), 1, grd, 0, 0, 2);
                Assert.Equal(15.0, grd.Rows[0].Cells[2].Value);
            }
            finally
            {
                oCn.RunProc("delete from Gy_MaterPrice where HMaterID=" + lMater);
            }
        }

        [Fact]
        public void RowCount_AmountTaxAndLineTotal()
        {
            // qty, price, amount, rate, tax price, discount, discounted tax price, tax, line total, (unused)
            DataGridView grd = Grid(10, 1);
            DataGridViewRow r = grd.Rows[0];
            r.Cells[0].Value = 3; r.Cells[1].Value = 10; r.Cells[3].Value = 13; r.Cells[5].Value = 0.9;
            // Changing the price gives amount 3 × 10 = 30, tax price 10 × 1.13 = 11.3, discounted
            // tax price 11.3 × 0.9 = 10.17, tax 30 × 0.13 = 3.9 and total 33.9.
            ClsPub_BLL.Sub_RowCount(grd, 0, 1, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9);
            Assert.Equal(new object[] { 30.0, 11.3, 10.17, 3.9, 33.9 }, new[] { r.Cells[2].Value, r.Cells[4].Value, r.Cells[6].Value, r.Cells[7].Value, r.Cells[8].Value });
            r.Cells[8].Value = 67.8;
            // Changing the total works backwards: 67.8 / 3 = 22.6 is the tax price, 22.6 / 1.13 =
            // 20 is the price, the amount is 60 and the tax is 7.8.
            ClsPub_BLL.Sub_RowCount(grd, 0, 8, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9);
            Assert.Equal(new object[] { 22.6, 20.0, 60.0, 7.8 }, new[] { r.Cells[4].Value, r.Cells[1].Value, r.Cells[2].Value, r.Cells[7].Value });
            r.Cells[3].Value = 120; r.Cells[5].Value = 0;
            // A rate of 120 is reset to 0 and a discount of 0 is reset to 1, so the tax price
            // equals the price of 20 and the total equals the amount of 60.
            ClsPub_BLL.Sub_RowCount(grd, 0, 3, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9);
            Assert.Equal(new object[] { 0, 1, 20.0, 60.0 }, new[] { r.Cells[3].Value, r.Cells[5].Value, r.Cells[4].Value, r.Cells[8].Value });

            r.Cells[2].Value = 100;
            // With only quantity, price and amount columns given, changing the amount sets the
            // price to 100 / 3 rounded to four places.
            ClsPub_BLL.Sub_RowCount(grd, 0, 2, 0, 1, 2);
            Assert.Equal(33.3333, r.Cells[1].Value);
            r.Cells[0].Value = 0;
            // With quantity 0, the amount is left at 100.
            ClsPub_BLL.Sub_RowCount(grd, 0, 1, 0, 1, 2);
            Assert.Equal(100, r.Cells[2].Value);
        }

        [Fact]
        public void BillSource_ListsTheSetTypesThenManualEntry()
        {
            ClsCN oCn = new ClsCN();
            // The key contains a quote, doubled here for SQL. Two sources carry red/blue flag 1
            // and one carries flag 0.
            oCn.RunProc("insert into Xt_BillSourceSet (HNumber,HRedBlueFlag,HSourceBillType,HSourceBillTypeName) values ('T_p''b',1,'1102','采购订单'),('T_p''b',1,'1103','收料通知单'),('T_p''b',0,'1201','生产任务单')");
            try
            {
                ComboBox cmb = new ComboBox();
                cmb.Items.Add("旧");
                // The old item is cleared. With false, only the flag-0 source is listed, followed
                // by the manual-entry item.
                ClsPub_BLL.GetBillSource("T_p'b", false, cmb);
                Assert.Equal(new object[] { "生产任务单", "手工录入" }, cmb.Items.Cast<object>());
                // With true, the two flag-1 sources plus manual entry give three items. An unknown
                // key also leaves three items.
                ClsPub_BLL.GetBillSource("T_p'b", true, cmb);
                Assert.Equal(3, cmb.Items.Count);
                ClsPub_BLL.GetBillSource("T_none", true, cmb);
                Assert.Equal(3, cmb.Items.Count);
            }
            finally
            {
                oCn.RunProc("delete from Xt_BillSourceSet where HNumber='T_p''b'");
            }
        }

        [Fact]
        public void StopFlagColours_TotalsStrip_PopupPlace()
        {
            DataGridView grd = Grid(3, 2);
            grd.Rows[0].Cells[2].Value = "Y";
            grd.Rows[1].Cells[2].Value = "N";
            // A Y flag paints the row red and an N flag paints it black.
            ClsPub_BLL.Sub_ShowStopFlag(grd, 2);
            Assert.Equal((Color.Red, Color.Black), (grd.Rows[0].DefaultCellStyle.ForeColor, grd.Rows[1].DefaultCellStyle.ForeColor));

            DataGridView grdMain = Grid(3, 0), grdSum = Grid(1, 0);
            grdMain.Columns[1].Visible = false;
            grdMain.Columns[2].Width = 77;
            // The totals grid takes the main grid's column count, widths and visibility. It gets
            // one row whose first cell holds the totals label and whose other cells hold empty
            // strings.
            ClsPub_BLL.SetGridsum_NoData(grdSum, grdMain);
            Assert.Equal((1, 3, "合计", ""), (grdSum.Rows.Count, grdSum.ColumnCount, grdSum.Rows[0].Cells[0].Value, grdSum.Rows[0].Cells[2].Value));
            Assert.Equal((false, 77), (grdSum.Columns[1].Visible, grdSum.Columns[2].Width));

            TextBox txt = new TextBox { Text = " ", Tag = "5", Location = new Point(3, 4) };
            // Blank text resets the Tag from 5 to 0.
            ClsPub_BLL.Sub_ClearText(txt);
            int x = 0, y = 0;
            // x = 100 + 10 + 3 = 113, and y = 200 + 20 + 4 + 35 plus the text box height, that is
            // 259 + Height.
            ClsPub_BLL.SetXY(new Form { Location = new Point(100, 200) }, new Panel { Location = new Point(10, 20) }, txt, ref x, ref y);
            Assert.Equal(("0", 113, 259 + txt.Height), (txt.Tag, x, y));
        }

        [Fact]
        public void SelectDate_FillsUnsetKeyedRowsAndTheCurrentRow()
        {
            DataGridView grd = Grid(3, 3);
            grd.Rows[0].Cells[0].Value = 1;
            grd.Rows[1].Cells[0].Value = 2;
            grd.Rows[1].Cells[1].Value = "2020-05-05";
            // The lambda picks 13 December 2026 in the calendar and clicks the form's accept
            // button.
            Ui.Answer(f =>
            {
                ((FrmSelectDate)f).MC1.SetDate(new DateTime(2026, 12, 13));
                ((Button)f.AcceptButton).PerformClick();
            });
            // Rows 0 and 1 are keyed. Row 0 has no date and gets one, row 1 keeps its own date,
            // and row 2, which has no key, is filled as the current row.
            ClsPub_BLL.Sub_SelectDate_ALL(grd, 2, 1, 0);
            Assert.Equal(new object[] { "2026/12/13", "2020-05-05", "2026/12/13" }, grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));

            // Keyed rows get the start time in column 1 and the end time in column 2 as hours and
            // minutes, while unkeyed row 2 keeps its date.
            ClsPub_BLL.SetGridDateTime(new DateTime(2026, 1, 1, 8, 30, 0), new DateTime(2026, 1, 1, 17, 0, 0), grd, 0, 1, 2);
            Assert.Equal(("8:30", "17:00", "2026/12/13"), (grd.Rows[0].Cells[1].Value, grd.Rows[1].Cells[2].Value, grd.Rows[2].Cells[1].Value));
            // A cancelled dialog leaves the current row as it was.
            grd.Rows[2].Cells[1].Value = "2020-06-06";
            Ui.Answer(DialogResult.Cancel);
            ClsPub_BLL.Sub_SelectDate_ALL(grd, 2, 1, 0);
            Assert.Equal("2020-06-06", grd.Rows[2].Cells[1].Value);
        }

        [Fact]
        public void CheckUseStatus_RunsTheProcedureForEachSelectedRow()
        {
            ClsCN oCn = new ClsCN();
            // The MySQL procedure raises an error only for HInterID 2.
            oCn.RunProc("create procedure T_p_CheckUse(IN HInterID BIGINT) BEGIN IF HInterID = 2 THEN SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '单据已被引用'; END IF; END");
            try
            {
                DataGridView grd = Grid(1, 3);
                grd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                for (int i = 0; i < 3; i++)
                {
                    grd.Rows[i].Cells[0].Value = i + 1;
                }
                grd.Rows[0].Selected = true;
                grd.Rows[2].Selected = true;
                string sText = null;
                // The selected rows hold IDs 1 and 3, which pass the check, so no form reaches the
                // lambda and sText stays null.
                using (Ui.Answer(f => sText = f.Text))
                {
                    ClsPub_BLL.Sub_CheckUseStatus(grd, 0, "T_p_CheckUse");
                }
                Assert.Null(sText);
                // Selecting the row with ID 2 makes the procedure fail. A message is shown, and
                // ClsPub.sExeReturnInfo holds the procedure's error text.
                grd.Rows[1].Selected = true;
                Ui.Answer(f => { sText = "shown"; f.DialogResult = DialogResult.OK; });
                ClsPub_BLL.Sub_CheckUseStatus(grd, 0, "T_p_CheckUse");
                Assert.Equal(("shown", "单据已被引用"), (sText, ClsPub.sExeReturnInfo));
            }
            finally
            {
                oCn.RunProc("drop procedure T_p_CheckUse");
            }
        }
    }
}
