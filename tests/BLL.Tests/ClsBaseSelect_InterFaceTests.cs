/*
 * Tests the pickers and type-ahead helpers that fill text boxes and grid cells from base records.
 * Each test inserts rows numbered "T_bs…" with ClsIF_ViewsTests.Insert and, before each call that
 * opens a picker, queues its answer with Pick or Ui.Answer. It then checks the Text and Tag of the
 * boxes or the grid cells, and deletes its rows in a finally block. Because a queued answer is
 * taken by the next picker, each Pick must come right before the call it answers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DBUtility;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsBaseSelect_InterFaceTests
    {
        /// <summary>
        /// Answers the next picker by choosing the row numbered sNumber; iRows gets the rows it listed
        /// </summary>
        private static Timer Pick(string sNumber, Action<int> iRows = null)
        {
            // The callback casts the form to frmBaseView and reports the listed row count before
            // it chooses, so iRows shows how far the filter narrowed the list. First throws if no
            // row has HNumber equal to sNumber. Making a cell of that row current chooses the row,
            // and DialogResult.OK closes the picker.
            return Ui.Answer(f =>
            {
                DataGridView grd = ((frmBaseView)f).grdMain;
                iRows?.Invoke(grd.Rows.Count);
                grd.CurrentCell = grd.Rows.Cast<DataGridViewRow>().First(r => r.Cells["HNumber"].Value.ToString() == sNumber).Cells[0];
                f.DialogResult = DialogResult.OK;
            });
        }

        [Fact]
        public void PickIntoTextBoxes_MaterialWithUnit_Filtered_Cancel()
        {
            // Inserts a unit, a material with model M8 that uses the unit, two employees in groups
            // 990001 and 990002, and a settlement style. Insert gives each row the name "名" plus
            // its number.
            ClsCN oCn = new ClsCN();
            long unit = ClsIF_ViewsTests.Insert(oCn, "Gy_Unit", "T_bsU");
            long mater = ClsIF_ViewsTests.Insert(oCn, "Gy_Material", "T_bsM", ",HModel,HUnitID", ",'M8'," + unit);
            long emp = ClsIF_ViewsTests.Insert(oCn, "Gy_Employee", "T_bsE1", ",HGroupID", ",990001");
            long emp2 = ClsIF_ViewsTests.Insert(oCn, "Gy_Employee", "T_bsE2", ",HGroupID", ",990002");
            long settle = ClsIF_ViewsTests.Insert(oCn, "Gy_SettleStyle", "T_bsSS");
            try
            {
                TextBox txtNumber = new TextBox(), txtName = new TextBox(), txtModel = new TextBox(), txtUnit = new TextBox();
                Pick("T_bsM");
                // The four-box overload fills the number (material ID in Tag), the name, the
                // model, and the unit name (unit ID in Tag).
                ClsBaseSelect_InterFace.SetTextByMater(txtNumber, txtName, txtModel, txtUnit);
                Assert.Equal(("T_bsM", mater.ToString(), "名T_bsM", "M8", "名T_bsU", unit.ToString()),
                    (txtNumber.Text, txtNumber.Tag, txtName.Text, txtModel.Text, txtUnit.Text, txtUnit.Tag));

                int iRows = 0;
                Pick("T_bsM", n => iRows = n);
                // The boxes are passed in another order here, and the asserts show the first box
                // gets the number and the third gets the model. An iRows of 1 proves the extra
                // where-clause left only the one material.
                ClsBaseSelect_InterFace.SetTextByMater(" and HModel='M8' and HNumber like 'T_bs%'", txtModel, txtName, txtNumber);
                Assert.Equal((1, "T_bsM", "名T_bsM", "M8"), (iRows, txtModel.Text, txtName.Text, txtNumber.Text));

                Pick("T_bsE2", n => iRows = n);
                // Only employees of group 990002 are listed, so the picker shows emp2 alone.
                ClsBaseSelect_InterFace.SetTextByEmp_Group(txtName, 990002);
                Assert.Equal((1, "名T_bsE2", emp2.ToString()), (iRows, txtName.Text, txtName.Tag));

                // On cancel the employee name is cleared, but the Tag keeps the ID from the
                // earlier pick.
                Ui.Answer(DialogResult.Cancel);
                ClsBaseSelect_InterFace.SetTextByEmp_Group(txtName, 990001);
                Assert.Equal(("", emp2.ToString()), (txtName.Text, txtName.Tag));

                // A cancelled settlement-type pick clears the ID with the name.
                Pick("T_bsSS");
                ClsBaseSelect_InterFace.SetTextBySettleStyle(txtName);
                Assert.Equal(settle.ToString(), txtName.Tag);
                Ui.Answer(DialogResult.Cancel);
                ClsBaseSelect_InterFace.SetTextBySettleStyle(txtName);
                // Unlike the employee case, the Tag is reset to "0".
                Assert.Equal(("", "0"), (txtName.Text, txtName.Tag));
            }
            finally
            {
                // Rows are deleted before the rows they refer to: the material before its unit.
                oCn.RunProc("delete from Gy_SettleStyle where HItemID=" + settle);
                oCn.RunProc("delete from Gy_Employee where HItemID in (" + emp + "," + emp2 + ")");
                oCn.RunProc("delete from Gy_Material where HItemID=" + mater);
                oCn.RunProc("delete from Gy_Unit where HItemID=" + unit);
            }
        }

        [Fact]
        public void PickIntoGridRow_StockPlaceOfTheRowsWarehouse()
        {
            ClsCN oCn = new ClsCN();
            // sp2 belongs to a different warehouse (wh + 1), so a list of wh's stock places must
            // leave it out.
            long wh = ClsIF_ViewsTests.Insert(oCn, "Gy_Warehouse", "T_bsW");
            long grp = ClsIF_ViewsTests.Insert(oCn, "Gy_StockPlaceGroup", "T_bsG");
            long sp = ClsIF_ViewsTests.Insert(oCn, "Gy_StockPlace", "T_bsS1", ",HWHID,HSPGroupID", "," + wh + "," + grp);
            long sp2 = ClsIF_ViewsTests.Insert(oCn, "Gy_StockPlace", "T_bsS2", ",HWHID", "," + (wh + 1));
            try
            {
                // warehouse, stock place id / number / name, group id / name
                DataGridView grd = ClsPub_BLLTests.Grid(6, 1);
                string sBack = "";
                // With the warehouse cell empty, no answer is queued for this call; the method
                // reports the message through sBack.
                ClsBaseSelect_InterFace.SetGridByStockPlaceByWh(grd, 0, 0, 1, 2, 3, 4, 5, ref sBack);
                Assert.Equal("没有选择仓库！", sBack);

                grd.Rows[0].Cells[0].Value = wh.ToString();
                int iRows = 0;
                Pick("T_bsS1", n => iRows = n);
                ClsBaseSelect_InterFace.SetGridByStockPlaceByWh(grd, 0, 0, 1, 2, 3, 4, 5, ref sBack);
                Assert.Equal(1, iRows);
                // The stock-place ID goes into the grid as a string, but the group ID is compared
                // as a long.
                Assert.Equal(new object[] { sp.ToString(), "T_bsS1", "名T_bsS1", grp, "名T_bsG" }, Enumerable.Range(1, 5).Select(c => grd.Rows[0].Cells[c].Value));

                Ui.Answer(DialogResult.Cancel);
                ClsBaseSelect_InterFace.SetGridByStockPlaceByWh(grd, 0, 0, 1, 2, 3, 4, 5, ref sBack);
                // Cancel resets both ID cells to "0" and the number and name cells to "".
                Assert.Equal(new object[] { "0", "", "", "0", "" }, Enumerable.Range(1, 5).Select(c => grd.Rows[0].Cells[c].Value));

                Pick("T_bsS1", n => iRows = n);
                // The shorter overload takes no group columns and no sBack, yet still writes the
                // number into cell 2.
                ClsBaseSelect_InterFace.SetGridByStockPlaceByWh(grd, 0, 0, 1, 2, 3);
                Assert.Equal((1, "T_bsS1"), (iRows, grd.Rows[0].Cells[2].Value));
            }
            finally
            {
                oCn.RunProc("delete from Gy_StockPlace where HItemID in (" + sp + "," + sp2 + ")");
                oCn.RunProc("delete from Gy_StockPlaceGroup where HItemID=" + grp);
                oCn.RunProc("delete from Gy_Warehouse where HItemID=" + wh);
            }
        }

        [Fact]
        public void TypeAhead_LoneMatchTakenWithRate_MissClears()
        {
            ClsCN oCn = new ClsCN();
            long cur = ClsIF_ViewsTests.Insert(oCn, "Gy_Currency", "T_bsC", ",HExchangeRate", ",6.5");
            try
            {
                TextBox txt = new TextBox { Text = "T_bsC" }, txtRate = new TextBox();
                // An exact number typed into the box is taken without a picker. Name, ID in Tag
                // and exchange rate 6.5 are filled in.
                ClsBaseDownSelect_InterFace.SetTextByCurrency(txt, txtRate, 10, 10);
                Assert.Equal(("名T_bsC", cur.ToString(), 6.5), (txt.Text, txt.Tag, double.Parse(txtRate.Text)));

                DataGridView grd = ClsPub_BLLTests.Grid(1, 1);
                grd.Rows[0].Cells[0].Value = "9";
                // A search text (with an apostrophe) that matches nothing replaces the cell's "9"
                // with the integer 0.
                ClsBaseDownSelect_InterFace.SetGridByStockPlace(grd, "T_bs'无", 0, 0, 10, 10);
                Assert.Equal(0, grd.Rows[0].Cells[0].Value);
            }
            finally
            {
                oCn.RunProc("delete from Gy_Currency where HItemID=" + cur);
            }
        }
    }
}
