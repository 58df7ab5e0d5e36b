/*
 * Integration tests for the base-data pickers, run against the real main database through ClsCN.
 * Each test inserts its own rows, numbered with the T_bs prefix, and drives the picker dialogs by
 * answering them through Ui.Answer. It then asserts on what lands in text boxes and grid cells.
 * WithRows deletes every T_bs row from the listed tables afterwards, even when an assertion fails.
 * The inserts leave HItemID to the database, so IDs are read back by number.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DBUtility;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    /// <summary>
    /// The local pickers (ClsBaseSelect, ClsBaseDownSelect) and ClsBaseShow over rows numbered T_bs…
    /// </summary>
    public class ClsBaseSelectTests
    {
        /// <summary>
        /// Every table a test writes to must be listed here. Otherwise its T_bs rows outlive the
        /// test, and the Single and Rows[0] lookups of the next run can match more than one row.
        /// </summary>
        private static readonly string[] Tables = { "Gy_Car", "Gy_Currency", "Gy_Material", "Gy_Unit", "Gy_Warehouse", "Gy_StockPlace", "Gy_StockPlaceGroup", "Gy_Department", "Gy_Post", "Gy_AreaSet", "Gy_MaterType" };

        /// <summary>
        /// The inserts run in the given order before the test, so a later insert may rely on an
        /// earlier one. The cleanup in finally also runs when an insert throws. No transaction is
        /// begun, so each RunProc opens its own connection.
        /// </summary>
        private static void WithRows(Action<ClsCN> test, params string[] sInserts)
        {
            ClsCN oCn = new ClsCN();
            try
            {
                foreach (string s in sInserts)
                {
                    oCn.RunProc(s);
                }
                test(oCn);
            }
            finally
            {
                foreach (string s in Tables)
                {
                    // Cleanup goes by number prefix, so rows created without T_bs are left alone.
                    oCn.RunProc("delete from " + s + " where HNumber like 'T_bs%'");
                }
            }
        }

        /// <summary>
        /// Numbers are pasted into the SQL text, so they must contain no quote. The call throws
        /// when no row matches, because Rows[0] is read without a check. It also throws when the
        /// query fails, because RunProcReturn then returns null.
        /// </summary>
        private static long ID(ClsCN oCn, string sTable, string sNumber)
        {
            return Convert.ToInt64(oCn.RunProcReturn("select HItemID from " + sTable + " where HNumber='" + sNumber + "'", "t").Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Answers the next picker with the row named sName, or cancels it when sName is null.
        /// </summary>
        private static void Pick(string sName)
        {
            // The form handed to the answer is cast to frmBaseView, so Pick suits only pickers of
            // that type. It must be armed before the call that shows the picker.
            Ui.Answer(f =>
            {
                if (sName != null)
                {
                    DataGridView grd = ((frmBaseView)f).grdMain;
                    // Moving CurrentCell selects the row whose HName matches. Single throws if the
                    // name is missing or appears twice.
                    grd.CurrentCell = grd.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["HName"].Value.ToString() == sName).Cells[0];
                }
                f.DialogResult = sName == null ? DialogResult.Cancel : DialogResult.OK;
            });
        }

        [Fact]
        public void SetText_PickWritesNameOrNumberAndId_CancelClearsTextKeepsTag()
        {
            WithRows(oCn =>
            {
                TextBox txt = new TextBox();
                Pick("T_bs乙车");
                ClsBaseSelect.SetTextByCar(txt);
                Assert.Equal("T_bs乙车", txt.Text);
                Assert.Equal(ID(oCn, "Gy_Car", "T_bs2").ToString(), txt.Tag);
                // A cancel clears the text, but the Tag keeps the ID from the previous pick. The
                // next assertion pins this down.
                Pick(null);
                ClsBaseSelect.SetTextByCar(txt);
                Assert.Equal("", txt.Text);
                Assert.Equal(ID(oCn, "Gy_Car", "T_bs2").ToString(), txt.Tag);
                Pick("T_bs一号库");
                // With true, the warehouse and department pickers write the number (T_bsW1) rather
                // than the name. SetTextByCar and SetTextByMaterType write the name.
                ClsBaseSelect.SetTextByWarehouse(txt, true);
                Assert.Equal("T_bsW1", txt.Text);
                Assert.Equal(ID(oCn, "Gy_Warehouse", "T_bsW1").ToString(), txt.Tag);
                Pick("T_bs财务部");
                ClsBaseSelect.SetTextByDept(txt, true);
                Assert.Equal("T_bsD1", txt.Text);
                Pick("T_bs原材料");
                ClsBaseSelect.SetTextByMaterType(txt);
                Assert.Equal(new[] { "T_bs原材料", ID(oCn, "Gy_MaterType", "T_bsT1").ToString() }, new[] { txt.Text, txt.Tag });
            }, "insert into Gy_Car (HNumber,HName) values ('T_bs1','T_bs甲车'),('T_bs2','T_bs乙车')",
               "insert into Gy_Warehouse (HNumber,HName) values ('T_bsW1','T_bs一号库')",
               "insert into Gy_Department (HNumber,HName) values ('T_bsD1','T_bs财务部')",
               "insert into Gy_MaterType (HNumber,HName) values ('T_bsT1','T_bs原材料')");
        }

        [Fact]
        public void SetGrid_PickFillsIdNumberName_CancelResetsThem()
        {
            WithRows(oCn =>
            {
                DataGridView grd = new DataGridView { ColumnCount = 3 };
                grd.Rows.Add();
                Pick("T_bs财务部");
                // After the grid come the row index and then the ID, number and name columns, as
                // the expected cells show.
                ClsBaseSelect.SetGridByDept(grd, 0, 0, 1, 2);
                Assert.Equal(new object[] { ID(oCn, "Gy_Department", "T_bsD1").ToString(), "T_bsD1", "T_bs财务部" }, grd.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Pick(null);
                ClsBaseSelect.SetGridByDept(grd, 0, 0, 1, 2);
                // A cancel resets the ID cell to the string "0" and the number and name cells to
                // empty strings.
                Assert.Equal(new object[] { "0", "", "" }, grd.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }, "insert into Gy_Department (HNumber,HName) values ('T_bsD1','T_bs财务部')");
        }

        [Fact]
        public void StockPlaceByWh_ListsOnlyTheRowsWarehouseAndFillsTheGroup()
        {
            WithRows(oCn =>
            {
                long lWh = ID(oCn, "Gy_Warehouse", "T_bsW1"), lGroup = ID(oCn, "Gy_StockPlaceGroup", "T_bsG1");
                // P2 is placed under another warehouse ID (lWh + 1000) with group 0, so it is the
                // row that the warehouse filter must leave out.
                oCn.RunProc("insert into Gy_StockPlace (HNumber,HName,HWHID,HSPGroupID) values ('T_bsP1','T_bsA区'," + lWh + "," + lGroup + "),('T_bsP2','T_bsB区'," + (lWh + 1000) + ",0)");
                DataGridView grd = new DataGridView { ColumnCount = 6 };
                grd.Rows.Add();
                string sBack = "";
                // With no warehouse ID in cell 0, the call returns this message in sBack.
                ClsBaseSelect.SetGridByStockPlaceByWh(grd, 0, 0, 1, 2, 3, 4, 5, ref sBack);
                Assert.Equal("没有选择仓库！", sBack);
                grd.Rows[0].Cells[0].Value = lWh.ToString();
                string[] sListed = null;
                Ui.Answer(f =>
                {
                    DataGridView g = ((frmBaseView)f).grdMain;
                    // Only T_bs names are kept, so other data in the database does not disturb the
                    // check.
                    sListed = g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["HName"].Value.ToString()).Where(s => s.StartsWith("T_bs")).ToArray();
                    f.DialogResult = DialogResult.OK;
                });
                ClsBaseSelect.SetGridByStockPlaceByWh(grd, 0, 0, 1, 2, 3, 4, 5, ref sBack);
                Assert.Equal(new[] { "T_bsA区" }, sListed);
                // The cells are the warehouse ID, place ID, number and name, then the group ID and
                // group name. Unlike the other IDs, the group ID is compared as a long, not as
                // text.
                Assert.Equal(new object[] { lWh.ToString(), ID(oCn, "Gy_StockPlace", "T_bsP1").ToString(), "T_bsP1", "T_bsA区", lGroup, "T_bs货架组" }, grd.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                sListed = null;
                Ui.Answer(f =>
                {
                    DataGridView g = ((frmBaseView)f).grdMain;
                    sListed = g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["HName"].Value.ToString()).Where(s => s.StartsWith("T_bs")).ToArray();
                    f.DialogResult = DialogResult.OK;
                });
                // This overload has no group columns and no sBack, and it lists the same rows for
                // the warehouse in cell 0.
                ClsBaseSelect.SetGridByStockPlaceByWh(grd, 0, 0, 1, 2, 3);
                Assert.Equal(new[] { "T_bsA区" }, sListed);
            }, "insert into Gy_Warehouse (HNumber,HName) values ('T_bsW1','T_bs一号库')",
               "insert into Gy_StockPlaceGroup (HNumber,HName) values ('T_bsG1','T_bs货架组')");
        }

        [Fact]
        public void Currency_CarriesItsRate()
        {
            WithRows(oCn =>
            {
                TextBox txt = new TextBox(), txtRate = new TextBox();
                Pick("T_bs美元");
                ClsBaseSelect.SetTextByCur(txt, txtRate);
                // HExchangeRate 7.1 reaches txtRate as text, next to the name and the ID in Tag.
                Assert.Equal(new[] { "T_bs美元", ID(oCn, "Gy_Currency", "T_bsUSD").ToString(), "7.1" }, new[] { txt.Text, txt.Tag, txtRate.Text });
                Pick(null);
                ClsBaseSelect.SetTextByCur(txt, txtRate);
                // A cancel clears the name and resets the rate to "1".
                Assert.Equal(new[] { "", "1" }, new[] { txt.Text, txtRate.Text });
                txt.Text = "T_bs美";
                // A Cancel answer is armed for any form that shows, yet the single match for the
                // partial text T_bs美 still fills in the name and the rate.
                using (Ui.Answer(DialogResult.Cancel))
                {
                    ClsBaseDownSelect.SetTextByCurrency(txt, txtRate, 10, 10);
                }
                Assert.Equal(new[] { "T_bs美元", "7.1" }, new[] { txt.Text, txtRate.Text });
            }, "insert into Gy_Currency (HNumber,HName,HExchangeRate) values ('T_bsUSD','T_bs美元',7.1)");
        }

        [Fact]
        public void Material_CarriesItsUnit()
        {
            WithRows(oCn =>
            {
                long lUnit = ID(oCn, "Gy_Unit", "T_bsU1");
                // The material points at the unit inserted by WithRows, so the picker can carry
                // the unit's name and ID along.
                oCn.RunProc("insert into Gy_Material (HNumber,HName,HModel,HUnitID,HSubjoin,HColor) values ('T_bsM1','T_bs螺钉','M6'," + lUnit + ",'镀锌','白')");
                string sMater = ID(oCn, "Gy_Material", "T_bsM1").ToString();
                TextBox txtNumber = new TextBox(), txtName = new TextBox(), txtModel = new TextBox(), txtUnit = new TextBox();
                Pick("T_bs螺钉");
                ClsBaseSelect.SetTextByMaterial(txtNumber, txtName, txtModel, txtUnit);
                Assert.Equal(new object[] { "T_bsM1", sMater, "T_bs螺钉", "M6", "T_bs个", lUnit.ToString() },
                    new[] { txtNumber.Text, txtNumber.Tag, txtName.Text, txtModel.Text, txtUnit.Text, txtUnit.Tag });
                DataGridView grd = new DataGridView { ColumnCount = 9 };
                grd.Rows.Add();
                Pick("T_bs螺钉");
                // The columns after the row index are: material ID, number, name, model, unit ID,
                // unit number, unit name, HSubjoin and HColor.
                ClsBaseSelect.SetGridByMater(grd, 0, 0, 1, 2, 3, 4, 5, 6, 7, 8);
                Assert.Equal(new object[] { sMater, "T_bsM1", "T_bs螺钉", "M6", lUnit.ToString(), "T_bsU1", "T_bs个", "镀锌", "白" }, grd.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }, "insert into Gy_Unit (HNumber,HName) values ('T_bsU1','T_bs个')");
        }

        [Fact]
        public void DownSelect_TakesALoneMatch_ClearsOnNone()
        {
            WithRows(oCn =>
            {
                string sDept = ID(oCn, "Gy_Department", "T_bsD1").ToString();
                TextBox txt = new TextBox { Text = "T_bs财务" };
                using (Ui.Answer(DialogResult.Cancel))
                {
                    ClsBaseDownSelect.SetTextByDepartmentNum(txt, 10, 10);
                }
                // A lone match for T_bs财务 writes the number, puts the ID in Tag and turns the text
                // blue.
                Assert.Equal(new object[] { "T_bsD1", sDept, Color.Blue }, new object[] { txt.Text, txt.Tag, txt.ForeColor });
                txt.Text = "T_bs没有";
                // No match clears the text and turns it black, while Tag keeps the earlier ID.
                ClsBaseDownSelect.SetTextByDepartmentNum(txt, 10, 10);
                Assert.Equal(new object[] { "", sDept, Color.Black }, new object[] { txt.Text, txt.Tag, txt.ForeColor });
                DataGridView grd = new DataGridView { ColumnCount = 1 };
                grd.Rows.Add();
                ClsBaseDownSelect.SetGridByPost(grd, "T_bs质检", 0, 0, 10, 10);
                // The post's ID lands in the cell as text.
                Assert.Equal(ID(oCn, "Gy_Post", "T_bsP1").ToString(), grd.Rows[0].Cells[0].Value);
                ClsBaseDownSelect.SetGridByPost(grd, "T_bs没有", 0, 0, 10, 10);
                // With no match the cell gets the integer 0, not the string "0" that SetGridByDept
                // writes on cancel.
                Assert.Equal(0, grd.Rows[0].Cells[0].Value);
            }, "insert into Gy_Department (HNumber,HName) values ('T_bsD1','T_bs财务部')",
               "insert into Gy_Post (HNumber,HName) values ('T_bsP1','T_bs质检员')");
        }

        [Fact]
        public void ShowAreaSet_ByIdNameAndNumber()
        {
            WithRows(oCn =>
            {
                long id = ID(oCn, "Gy_AreaSet", "T_bsA1");
                TextBox txt = new TextBox();
                // The last argument selects the lookup key. It is given here as "id" and in
                // capitals below.
                ClsBaseShow.ShowTextByAreaSet(txt, new Model.ClsGy_AreaSet_Model { HItemID = id }, "id");
                Assert.Equal(new[] { "T_bs华东", id.ToString() }, new[] { txt.Text, txt.Tag });
                txt.Text = "";
                ClsBaseShow.ShowTextByAreaSet(txt, new Model.ClsGy_AreaSet_Model { HName = "T_bs华东" }, "NAME");
                Assert.Equal("T_bs华东", txt.Text);
                ClsBaseShow.ShowTextByAreaSet(txt, new Model.ClsGy_AreaSet_Model { HNumber = "T_bsA9" }, "NUMBER");
                // A number with no row clears the text.
                Assert.Equal("", txt.Text);
                DataGridView grd = new DataGridView { ColumnCount = 3 };
                grd.Rows.Add();
                ClsBaseShow.ShowGridByAreaSet(grd, 0, 0, 1, 2, new Model.ClsGy_AreaSet_Model { HNumber = "T_bsA1" }, "NUMBER");
                Assert.Equal(new object[] { id.ToString(), "T_bsA1", "T_bs华东" }, grd.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                ClsBaseShow.ShowGridByAreaSet(grd, 0, 0, 1, 2, new Model.ClsGy_AreaSet_Model { HName = "T_bs华西" }, "NAME");
                // A name with no row resets the cells to "0" and empty strings.
                Assert.Equal(new object[] { "0", "", "" }, grd.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }, "insert into Gy_AreaSet (HNumber,HName) values ('T_bsA1','T_bs华东')");
        }
    }
}
