/*
 * Static helpers for WinForms entry grids. They line up a one-row summary grid under a main grid
 * and copy looked-up warehouse, stock-place and subsidy-item records into chosen cells. They fill
 * date and time cells, recompute quantity, price, tax and amount cells after an edit, and export a
 * grid as tab-separated text. Several grid setters come in pairs: one overload writes a single row
 * index, the other walks all rows whose key column holds a nonzero number. Lookups go through view
 * classes whose GetInfoByID fills an omodel, and queries go through ClsCN, whose DataSet result is
 * read from Tables[0]. Column positions arrive as plain indexes, so callers must pass indexes that
 * exist in the grid.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pub_Class;
using Model;
using DAL;
using System.Data;
using System.Drawing;
using SQLHelper;

namespace BLL
{
    /// <summary>
    /// Has no fields. Each static method works on the controls and values passed to it, and some
    /// also reach the database through ClsCN or the shared values on ClsPub, so calls need no set
    /// order.
    /// </summary>
    public class ClsPub_BLL
    {
        /// <summary>
        /// Shapes grdSum as a strip under grdMain: same column count, each column's visibility and
        /// width, and the same horizontal scroll offset, so values shown in it sit below the
        /// matching main columns. Cell 0 gets the fixed label, so grdMain needs at least one column
        /// or the Cells[0] access fails.
        /// </summary>
        public static void SetGridsum_NoData(DataGridView grdSum, DataGridView grdMain)
        {
            // Disabled so the user cannot select or type into the summary strip.
            grdSum.Enabled = false;
            grdSum.Width = grdMain.Width;
            grdSum.RowHeadersVisible = false;
            grdSum.ColumnHeadersVisible = false;
            grdSum.RowCount = 1;
            grdSum.ColumnCount = grdMain.ColumnCount;
            // Copying the scroll offset keeps the strip aligned when the main grid is already
            // scrolled sideways at the moment of the call.
            grdSum.HorizontalScrollingOffset = grdMain.HorizontalScrollingOffset;
            // Row height and grid height are both 20, so the one row fills the strip without a
            // blank band below it.
            grdSum.Rows[0].Height = 20;
            grdSum.Height = 20;
            grdSum.Rows[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdSum.Rows[0].DefaultCellStyle.BackColor = Color.Khaki;
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                grdSum.Columns[i].Visible = grdMain.Columns[i].Visible;
                grdSum.Columns[i].Width = grdMain.Columns[i].Width;
                // Cells are blanked only when the main grid has no rows; while rows exist, values
                // already in the summary row are kept.
                if(grdMain.Rows.Count==0)
                { grdSum.Rows[0].Cells[i].Value = ""; }
            }
            grdSum.Rows[0].Cells[0].Value = "合计";
            grdSum.Width = grdMain.Width;
        }
        public static void UpBillShow(DataGridView ogrd, bool isUp, Form oMainFrm)
        {

        }
        public static void Sub_ShowRelationBill(string sType)
        {
            switch (sType)
            {
                case "1101":
                    break;
                case "1102":
                    break;
                case "24":
                    break;
            }
        }
        /// <summary>
        /// Adds the form, panel and textbox offsets to get a point at the textbox's left edge, just
        /// below it; y also adds the textbox height plus a fixed 35 pixels. Example: form at
        /// (100,50), panel at (10,20), textbox at (5,8) with height 21 gives x = 115 and y =
        /// 50+20+8+21+35 = 134. Results come back through the ref parameters.
        /// </summary>
        public static void SetXY(Form frm, Panel p, TextBox t, ref int x, ref int y)
        {
            x = frm.Location.X + p.Location.X + t.Location.X;
            y = frm.Location.Y + p.Location.Y + t.Location.Y + t.Height + 35;
        }
        /// <summary>
        /// Same sum as the three-control overload, with the group box offset added between the
        /// panel and the textbox, for a textbox nested one level deeper.
        /// </summary>
        public static void SetXY(Form frm, Panel p, GroupBox g, TextBox t, ref int x, ref int y)
        {
            x = frm.Location.X + p.Location.X + g.Location.X + t.Location.X;
            y = frm.Location.Y + p.Location.Y + g.Location.Y + t.Location.Y + t.Height + 35;
        }
        public static void SetGridWarehouse_K3(long HWhID, DataGridView grdMain,
          int HMaterIDCol, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {

        }
        /// <summary>
        /// Sets Tag to the string "0" when the text is empty or whitespace after Trim; a nonblank
        /// text leaves Tag as it was.
        /// </summary>
        public static void Sub_ClearText(TextBox txt)
        {
            if (txt.Text.Trim() == "")
                txt.Tag = "0";
        }
        /// <summary>
        /// Fills row i with the item's id, number and name from GetInfoByID. An id of 0 returns
        /// before any lookup, and a failed lookup leaves the row as it was.
        /// </summary>
        public static void SetGridDuSubsidyItem(long HDuSubsidyItemID, DataGridView grdMain, int HEmpIDCol,
        int i, int HDuSubsidyItemIDCol,
        int HDuSubsidyItemNumberCol, int HDuSubsidyItemNameCol)
        {
            if (HDuSubsidyItemID == 0)
                return;
            ClsGy_DuSubsidyItem_View otable = new ClsGy_DuSubsidyItem_View();
            if (otable.GetInfoByID(HDuSubsidyItemID))
            {
                grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = otable.omodel.HItemID;
                grdMain.Rows[i].Cells[HDuSubsidyItemNumberCol].Value = otable.omodel.HNumber;
                grdMain.Rows[i].Cells[HDuSubsidyItemNameCol].Value = otable.omodel.HName;
            }
        }
        /// <summary>
        /// Multi-row form: the lookup runs once, then all rows whose HEmpIDCol cell gives a nonzero
        /// long receive the same id, number and name.
        /// </summary>
        public static void SetGridDuSubsidyItem(long HDuSubsidyItemID, DataGridView grdMain, int HEmpIDCol,
       int HDuSubsidyItemIDCol,
       int HDuSubsidyItemNumberCol, int HDuSubsidyItemNameCol)
        {
            if (HDuSubsidyItemID == 0)
                return;
            ClsGy_DuSubsidyItem_View otable = new ClsGy_DuSubsidyItem_View();
            if (otable.GetInfoByID(HDuSubsidyItemID))
            {
                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    // ClsPub.isLong converts the cell value; rows where it yields 0 are skipped
                    // and keep their current values.
                    if (ClsPub.isLong(grdMain.Rows[i].Cells[HEmpIDCol].Value) != 0)
                    {
                        grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = otable.omodel.HItemID;
                        grdMain.Rows[i].Cells[HDuSubsidyItemNumberCol].Value = otable.omodel.HNumber;
                        grdMain.Rows[i].Cells[HDuSubsidyItemNameCol].Value = otable.omodel.HName;
                    }
                }
            }
        }
        /// <summary>
        /// Writes both times as short time strings, formatted by the current culture, into rows
        /// with a nonzero employee key; the date part of both DateTime values is dropped.
        /// </summary>
        public static void SetGridDateTime(DateTime HBeginTime, DateTime HEndTime, DataGridView grdMain,
        int HEmpIDCol, int HBeginTimeCol,
        int HEndTimeCol)
        {
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HEmpIDCol].Value) != 0)
                {
                    grdMain.Rows[i].Cells[HBeginTimeCol].Value = HBeginTime.ToShortTimeString();
                    grdMain.Rows[i].Cells[HEndTimeCol].Value = HEndTime.ToShortTimeString();
                }
            }
        }

        /// <summary>
        /// Single-row form writes row i directly, without checking the employee key column.
        /// </summary>
        public static void SetGridDateTime(DateTime HBeginTime, DateTime HEndTime, DataGridView grdMain,
        int HEmpIDCol, int i, int HBeginTimeCol, int HEndTimeCol)
        {
            grdMain.Rows[i].Cells[HBeginTimeCol].Value = HBeginTime.ToShortTimeString();
            grdMain.Rows[i].Cells[HEndTimeCol].Value = HEndTime.ToShortTimeString();
        }
        /// <summary>
        /// Opens FrmSelectDate modally and, when its isSelected flag is set, writes the calendar
        /// selection into the cell as a short date string. The second write replaces the first, so
        /// the cell ends up holding SelectionEnd. The form is disposed whether or not a date was
        /// picked.
        /// </summary>
        public static void Sub_SelectDate(DataGridView grd, int iRow, int HDateCol)
        {
            FrmSelectDate frmDate = new FrmSelectDate();
            frmDate.ShowDialog();
            if (frmDate.isSelected)
            {
                grd.Rows[iRow].Cells[HDateCol].Value = frmDate.MC1.SelectionStart.ToShortDateString();
                grd.Rows[iRow].Cells[HDateCol].Value = frmDate.MC1.SelectionEnd.ToShortDateString();
            }
            frmDate.Dispose();
        }

        /// <summary>
        /// Also puts the end date into the open editing control, so the editor the user is typing
        /// in shows the same text as the cell value.
        /// </summary>
        public static void Sub_SelectDate(DataGridView grd, int iRow, int HDateCol, DataGridViewTextBoxEditingControl oEdit)
        {
            FrmSelectDate frmDate = new FrmSelectDate();
            frmDate.ShowDialog();
            if (frmDate.isSelected)
            {
                grd.Rows[iRow].Cells[HDateCol].Value = frmDate.MC1.SelectionStart.ToShortDateString();
                grd.Rows[iRow].Cells[HDateCol].Value = frmDate.MC1.SelectionEnd.ToShortDateString();
                oEdit.Text = frmDate.MC1.SelectionEnd.ToShortDateString();
            }
            frmDate.Dispose();

        }
        /// <summary>
        /// Looks the warehouse up once through ClsGy_Warehouse_View and copies its id, name and
        /// number into rows whose material column holds a nonzero id. A zero id or a failed lookup
        /// changes nothing. In the parameter list the name index comes before the number index.
        /// </summary>
        public static void SetGridWarehouse(long HWhID, DataGridView grdMain,
         int HMaterIDCol, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            if (HWhID == 0)
                return;
            ClsGy_Warehouse_View otable = new ClsGy_Warehouse_View();
            if (otable.GetInfoByID(HWhID))
            {

                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                    {
                        grdMain.Rows[i].Cells[HWHIDCol].Value = otable.omodel.HItemID;
                        grdMain.Rows[i].Cells[HWHNameCol].Value = otable.omodel.HName;
                        grdMain.Rows[i].Cells[HWHNumberCol].Value = otable.omodel.HNumber;
                    }
                }
            }
        }
        /// <summary>
        /// Row form of the same lookup: writes row i without checking its material column.
        /// </summary>
        public static void SetGridWarehouse(long HWhID, DataGridView grdMain,
         int HMaterIDCol, int i, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            if (HWhID == 0)
                return;
            ClsGy_Warehouse_View otable = new ClsGy_Warehouse_View();
            if (otable.GetInfoByID(HWhID))
            {
                grdMain.Rows[i].Cells[HWHIDCol].Value = otable.omodel.HItemID;
                grdMain.Rows[i].Cells[HWHNameCol].Value = otable.omodel.HName;
                grdMain.Rows[i].Cells[HWHNumberCol].Value = otable.omodel.HNumber;
            }
        } public static void SetGridWarehouse_K3(long HWhID, DataGridView grdMain,
            int HMaterIDCol, int i, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            // This row variant reads from DAL.ClsIF_Warehouse_View rather than
            // ClsGy_Warehouse_View; a zero id returns before any lookup.
            if (HWhID == 0)
                return;
            DAL.ClsIF_Warehouse_View otable = new DAL.ClsIF_Warehouse_View();
            if (otable.GetInfoByID(HWhID))
            {
                grdMain.Rows[i].Cells[HWHIDCol].Value = otable.omodel.HItemID;
                grdMain.Rows[i].Cells[HWHNameCol].Value = otable.omodel.HName;
                grdMain.Rows[i].Cells[HWHNumberCol].Value = otable.omodel.HNumber;
            }
        }

        /// <summary>
        /// Same flow as the multi-row SetGridWarehouse, but the record comes from
        /// ClsGy_VirtualWarehouse_View.
        /// </summary>
        public static void SetGridVirtualWarehouse(long HWhID, DataGridView grdMain,
       int HMaterIDCol, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            if (HWhID == 0)
                return;
            ClsGy_VirtualWarehouse_View otable = new ClsGy_VirtualWarehouse_View();
            if (otable.GetInfoByID(HWhID))
            {

                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                    {
                        grdMain.Rows[i].Cells[HWHIDCol].Value = otable.omodel.HItemID;
                        grdMain.Rows[i].Cells[HWHNameCol].Value = otable.omodel.HName;
                        grdMain.Rows[i].Cells[HWHNumberCol].Value = otable.omodel.HNumber;
                    }
                }
            }
        }
        /// <summary>
        /// Row form of the virtual warehouse lookup; fills row i whatever its material column
        /// holds.
        /// </summary>
        public static void SetGridVirtualWarehouse(long HWhID, DataGridView grdMain,
         int HMaterIDCol, int i, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            if (HWhID == 0)
                return;
            ClsGy_VirtualWarehouse_View otable = new ClsGy_VirtualWarehouse_View();
            if (otable.GetInfoByID(HWhID))
            {
                grdMain.Rows[i].Cells[HWHIDCol].Value = otable.omodel.HItemID;
                grdMain.Rows[i].Cells[HWHNameCol].Value = otable.omodel.HName;
                grdMain.Rows[i].Cells[HWHNumberCol].Value = otable.omodel.HNumber;
            }
        }
        /// <summary>
        /// Builds a comma-separated list of the indexes of the first table's columns whose type is
        /// double, Single, Int16, Int32, Int64, decimal or string; other types such as DateTime or
        /// bool are left out. Example: columns (string, DateTime, decimal, int) build ",0,2,3" and
        /// return "0,2,3". A table with none of these types returns an empty string. DSet must hold
        /// at least one table.
        /// </summary>
        public static string GetTotalCols(DataSet DSet)
        {
            string sTotalCols = "";
            for (int n = 0; n < DSet.Tables[0].Columns.Count; n++)
            {
                if (DSet.Tables[0].Columns[n].DataType == typeof(double))
                {
                    sTotalCols = sTotalCols + "," + n.ToString();
                }
                else if (DSet.Tables[0].Columns[n].DataType == typeof(Single))
                {
                    sTotalCols = sTotalCols + "," + n.ToString();
                }
                else if (DSet.Tables[0].Columns[n].DataType == typeof(Int16))
                {
                    sTotalCols = sTotalCols + "," + n.ToString();
                }
                else if (DSet.Tables[0].Columns[n].DataType == typeof(Int32))
                {
                    sTotalCols = sTotalCols + "," + n.ToString();
                }
                else if (DSet.Tables[0].Columns[n].DataType == typeof(Int64))
                {
                    sTotalCols = sTotalCols + "," + n.ToString();
                }
                else if (DSet.Tables[0].Columns[n].DataType == typeof(decimal))
                {
                    sTotalCols = sTotalCols + "," + n.ToString();
                }//DataTable的列的数据类型
                else if (DSet.Tables[0].Columns[n].DataType == typeof(string))
                {
                    sTotalCols = sTotalCols + "," + n.ToString();
                }
            }
            // Each index is added with a leading comma, and this Substring drops the first one.
            // The guard keeps Substring(1, -1) from running on an empty string, which would throw.
            if (sTotalCols != "")
                sTotalCols = sTotalCols.Substring(1, sTotalCols.Length - 1);
            return sTotalCols;
        }
        /// <summary>
        /// Writes the grid to the file the user picks as GB2312-encoded text. The first line holds
        /// the column HeaderText values separated by tabs, then each grid row follows on its own
        /// line, with null cells written as empty. Hidden columns are included because all columns
        /// are walked. Cancelling the dialog returns before any file is opened.
        /// </summary>
        public static void DataToExcel(DataGridView grdMain)
        {
            SaveFileDialog oDlg = new SaveFileDialog();
            oDlg.Filter = "Excel(*.xls)|*.xls|Excel(*.xlsx)|*.xlsx";
            oDlg.FilterIndex = 0;
            oDlg.RestoreDirectory = true;
            oDlg.CreatePrompt = true;
            oDlg.Title = "数据视图导出EXCEL文件";
            if (oDlg.ShowDialog() != DialogResult.OK)
                return;

            System.IO.Stream fStream;
            // OpenFile opens the chosen file for writing; the finally block below closes both the
            // writer and the stream on every path.
            fStream = oDlg.OpenFile();
            System.IO.StreamWriter oStreamWriter
             = new System.IO.StreamWriter(fStream, System.Text.Encoding.GetEncoding("gb2312"));

            string sTemp = "";
            System.DateTime dBegin = System.DateTime.Now;
            try
            {
                for (int iCol = 0; iCol < grdMain.ColumnCount; iCol++)
                {
                    if (iCol > 0)
                        sTemp += "\t";
                    sTemp += grdMain.Columns[iCol].HeaderText;
                }
                oStreamWriter.WriteLine(sTemp);

                // Rows.Count includes the new-row placeholder when the grid lets users add rows;
                // its cells are null, so it comes out as a line of tabs only.
                for (int iRow = 0; iRow < grdMain.Rows.Count; iRow++)
                {
                    string sLine = "";
                    for (int iCol = 0; iCol < grdMain.Columns.Count; iCol++)
                    {
                        if (iCol > 0)
                            sLine += "\t";

                        if (grdMain.Rows[iRow].Cells[iCol].Value == null)
                            sLine += string.Empty;
                        else
                        {
                            // ToString output follows the current culture, so numbers and dates
                            // appear as the grid's values would print on this machine.
                            sLine += grdMain.Rows[iRow].Cells[iCol].Value.ToString();
                        }
                    }
                    oStreamWriter.WriteLine(sLine);
                }
                oStreamWriter.Close();
                fStream.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            finally
            {
                oStreamWriter.Close();
                fStream.Close();
            }
            // Runs after the finally block, so the elapsed-time message appears even after an
            // error message was shown.
            MessageBox.Show("将此工作表导出为excel共耗时：" + System.DateTime.Now.Subtract(dBegin).TotalMilliseconds.ToString() + "毫秒");
        }
        /// <summary>
        /// One date pick fills many rows: rows with a nonzero key whose date cell, read through
        /// ClsPub.isDate, is not later than the fixed cutoff date in the code. Rows that already
        /// hold a later date keep it. The form is disposed whether or not a date was picked.
        /// </summary>
        public static void Sub_SelectDate_ALL(DataGridView grd, int iRow, int HDateCol, int HKeyCol)
        {
            FrmSelectDate frmDate = new FrmSelectDate();
            frmDate.ShowDialog();
            if (frmDate.isSelected)
            {
                for (int i = 0; i < grd.Rows.Count; i++)
                {
                    if (ClsPub.isDate(grd.Rows[i].Cells[HDateCol].Value) <= Convert.ToDateTime("1960-01-01") && ClsPub.isLong(grd.Rows[i].Cells[HKeyCol].Value) != 0)
                    {
                        grd.Rows[i].Cells[HDateCol].Value = frmDate.MC1.SelectionStart.ToShortDateString();
                        grd.Rows[i].Cells[HDateCol].Value = frmDate.MC1.SelectionEnd.ToShortDateString();

                    }
                }
                // Row iRow is written after the loop, whatever its date.
                grd.Rows[iRow].Cells[HDateCol].Value = frmDate.MC1.SelectionStart.ToShortDateString();
                grd.Rows[iRow].Cells[HDateCol].Value = frmDate.MC1.SelectionEnd.ToShortDateString();
            }
            frmDate.Dispose();
        }
        /// <summary>
        /// Reads material id and quantity from row iRow and runs h_p_Gy_GetMaterProPrice with
        /// material, supplier, date and quantity. The first result row's 单价 column, passed through
        /// ClsPub.isDoule with 4, goes into the price cell. The tax rate cell then gets the fixed
        /// string "17", whether or not a price came back.
        /// </summary>
        public static void SetGridMaterProPrice(long HSupID, DateTime HDate, int HQtyCol, DataGridView grdMain, int iRow, int HMaterIDCol, int HPriceCol, int HTaxRateCol)
        {
            try
            {
                ClsCN oCN = new ClsCN();
                DataSet DSPrice;
                long HMaterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value);
                double HQty = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HQtyCol].Value);
                // The command is built by concatenation: the date is quoted and the numbers are
                // not. The date text follows the current culture's short date format, so the
                // procedure must accept that format.
                DSPrice = oCN.RunProcReturn("exec h_p_Gy_GetMaterProPrice " + HMaterID + "," + HSupID + ",'" + HDate.ToShortDateString() + "'," + HQty, "gy_czygl");

                // A null DataSet or an empty first table leaves the price cell unchanged. A result
                // without a 单价 column throws and ends in the catch, which shows a message.
                if (DSPrice != null && DSPrice.Tables[0].Rows.Count > 0)
                {
                    grdMain.Rows[iRow].Cells[HPriceCol].Value = ClsPub.isDoule(DSPrice.Tables[0].Rows[0]["单价"], 4);
                }
                grdMain.Rows[iRow].Cells[HTaxRateCol].Value = "17";
            }
            catch (Exception)
            {
                MessageBox.Show("获取单价失败！");
            }
        }
        /// <summary>
        /// Same lookup and price write as the overload above, but the tax rate cell is left alone.
        /// </summary>
        public static void SetGridMaterProPrice(long HSupID, DateTime HDate, int HQtyCol, DataGridView grdMain, int iRow, int HMaterIDCol, int HPriceCol)
        {
            try
            {
                ClsCN oCN = new ClsCN();
                DataSet DSPrice;
                long HMaterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value);
                double HQty = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HQtyCol].Value);
                DSPrice = oCN.RunProcReturn("exec h_p_Gy_GetMaterProPrice " + HMaterID + "," + HSupID + ",'" + HDate.ToShortDateString() + "'," + HQty, "gy_czygl");

                if (DSPrice != null && DSPrice.Tables[0].Rows.Count > 0)
                {
                    grdMain.Rows[iRow].Cells[HPriceCol].Value = ClsPub.isDoule(DSPrice.Tables[0].Rows[0]["单价"], 4);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("获取单价失败！");
            }
        }
        /// <summary>
        /// Same steps as SetGridMaterProPrice without a tax column, but calls
        /// h_p_Gy_GetMaterSelPrice; the result is still read from the 单价 column.
        /// </summary>
        public static void SetGridMaterSelPrice(long HSupID, DateTime HDate, int HQtyCol, DataGridView grdMain, int iRow, int HMaterIDCol, int HPriceCol)
        {
            try
            {
                ClsCN oCN = new ClsCN();
                DataSet DSPrice;
                long HMaterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value);
                double HQty = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HQtyCol].Value);
                DSPrice = oCN.RunProcReturn("exec h_p_Gy_GetMaterSelPrice " + HMaterID + "," + HSupID + ",'" + HDate.ToShortDateString() + "'," + HQty, "gy_czygl");

                if (DSPrice != null && DSPrice.Tables[0].Rows.Count > 0)
                {
                    grdMain.Rows[iRow].Cells[HPriceCol].Value = ClsPub.isDoule(DSPrice.Tables[0].Rows[0]["单价"], 4);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("获取单价失败！");
            }
        }
        public static void ShowColumns(DataGridView grdMain)
        {
        }
        public static void SetShowColumns()
        {
        }
        /// <summary>
        /// Fills the combo box with HSourceBillTypeName from the Xt_BillSourceSet rows that match
        /// the bill type and red/blue flag, then appends 手工录入 as the last item. Single quotes in
        /// HBillType are doubled, and null becomes empty text before it goes into the SQL literal.
        /// </summary>
        public static void GetBillSource(string HBillType, bool HRedBlueFlag, ComboBox cmbSourceBillType)
        {

            try
            {
                ClsCN oCN = new ClsCN();
                DataSet oDSet = oCN.RunProcReturn("select * from Xt_BillSourceSet where HNumber='" + (HBillType ?? "").Replace("'", "''") + "' and HRedBlueFlag=" + ClsPub.BoolToString(HRedBlueFlag), "Xt_BillSourceSet");
                // With no matching rows the method returns before Clear, so the combo box keeps
                // whatever items it already had.
                if (oDSet == null || oDSet.Tables[0].Rows.Count == 0)
                    return;
                cmbSourceBillType.Items.Clear();
                for (int i = 0; i <= oDSet.Tables[0].Rows.Count - 1; i++)
                {
                    cmbSourceBillType.Items.Add(ClsPub.isStrNull(oDSet.Tables[0].Rows[i]["HSourceBillTypeName"]));
                }
                cmbSourceBillType.Items.Add("手工录入");
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取源单类型失败！" + ex.Message);
            }
        }

        /// <summary>
        /// Runs the named procedure once per selected row, passing the id read from IDCol. Return
        /// text lands in the shared ClsPub.sExeReturnInfo, and the catch shows whatever the last
        /// call left there. An exception stops the loop, so later selected rows are not run.
        /// </summary>
        public static void Sub_CheckUseStatus(DataGridView grd, int IDCol, string sProcName)
        {
            ClsCN oCN = new ClsCN();
            try
            {
                long HInterID;
                for (int i = 0; i < grd.SelectedRows.Count; i++)
                {
                    HInterID = ClsPub.isLong(grd.Rows[grd.SelectedRows[i].Index].Cells[IDCol].Value);
                    oCN.RunProc("exec " + sProcName + " " + HInterID, ref ClsPub.sExeReturnInfo);
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("检测错误！原因：" + ClsPub.sExeReturnInfo);
            }
        }

        /// <summary>
        /// Colours a row's text red when ClsPub.isStrNull of its stop-flag cell equals "Y", and
        /// black otherwise. A negative StopFlagCol returns on the first pass, leaving the grid
        /// untouched.
        /// </summary>
        public static void Sub_ShowStopFlag(DataGridView grd, int StopFlagCol)
        {
            for (int i = 0; i < grd.Rows.Count; i++)
            {
                if (StopFlagCol < 0)
                    return;
                if (ClsPub.isStrNull(grd.Rows[i].Cells[StopFlagCol].Value) == "Y")
                {
                    grd.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
                else
                {
                    grd.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                }
            }
        }
        /// <summary>
        /// Builds a message from a template. HSendMessage comes from the OA_WorkLinkBillMod row for
        /// this bill type and the current user. Then, for each OA_FieldToChange row of the bill
        /// type, one field is read from the bill with this HInterID, and that row's HText
        /// placeholder in the template is replaced with the value. Missing settings give an empty
        /// result; an error shows a message and also returns empty.
        /// </summary>
        public static void GetOA_SendMessage(long HInterID, string HBillType, ref string sReturn)
        {
            try
            {
                ClsCN oCN = new ClsCN();
                DataSet oDSet, oDSetType, oDSetTemp, oDSetRet;
                string sMsg = "";
                oDSetType = oCN.RunProcReturn("select * from OA_WorkLinkBillMod where HBillType='" + (HBillType ?? "").Replace("'", "''") + "' and HUser='" + (ClsPub.CurUserName ?? "").Replace("'", "''") + "'", "OA_WorkLinkBillMod");
                if (oDSetType == null || oDSetType.Tables[0].Rows.Count == 0)
                {
                    sReturn = "";
                    return;
                }
                sMsg = ClsPub.isStrNull(oDSetType.Tables[0].Rows[0]["HSendMessage"]);
                oDSet = oCN.RunProcReturn("select * from OA_FieldToChange where HBillType='" + (HBillType ?? "").Replace("'", "''") + "'", "OA_FieldToChange");
                if (oDSet == null || oDSet.Tables[0].Rows.Count == 0)
                {
                    sReturn = "";
                    return;
                }
                for (int i = 0; i <= oDSet.Tables[0].Rows.Count - 1; i++)
                {
                    // Field and table names come from the settings row itself. Only Rows[0][0] of
                    // the result is used, and an empty result throws into the catch.
                    oDSetTemp = oCN.RunProcReturn("select " + oDSet.Tables[0].Rows[i]["HFieldName"] + " from " + oDSet.Tables[0].Rows[i]["HTableName"] + " where HInterID=" + HInterID, ClsPub.isStrNull(oDSet.Tables[0].Rows[i]["HTableName"]));
                    // For rows typed 基础资料, the bill field holds an id: the HShowFieldName of
                    // HBaseTable is fetched by HItemID and used instead of the raw id.
                    if (ClsPub.isStrNull(oDSet.Tables[0].Rows[i]["HType"]) == "基础资料")
                    {
                        oDSetRet = oCN.RunProcReturn("select " + oDSet.Tables[0].Rows[i]["HShowFieldName"] + " from " + oDSet.Tables[0].Rows[i]["HBaseTable"] + " where HItemID=" + ClsPub.isStrNull(oDSetTemp.Tables[0].Rows[0][0]), ClsPub.isStrNull(oDSet.Tables[0].Rows[i]["HBaseTable"]));
                        // String.Replace swaps every occurrence of the HText placeholder in the
                        // message, not just the first one.
                        sMsg = sMsg.Replace(ClsPub.isStrNull(oDSet.Tables[0].Rows[i]["HText"]), ClsPub.isStrNull(oDSetRet.Tables[0].Rows[0][0]));
                    }
                    else
                    {
                        sMsg = sMsg.Replace(ClsPub.isStrNull(oDSet.Tables[0].Rows[i]["HText"]), ClsPub.isStrNull(oDSetTemp.Tables[0].Rows[0][0]));

                    }
                }

                sReturn = sMsg;
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取默认内容失败！" + ex.Message);
                sReturn = "";
            }
        }
        /// <summary>
        /// Reads HReceiveMan from the same OA_WorkLinkBillMod row, chosen by bill type and current
        /// user, that GetOA_SendMessage uses for its template. No row or an error gives an empty
        /// string.
        /// </summary>
        public static void GetOA_ReceiveMan(long HInterID, string HBillType, ref string sReturn)
        {
            try
            {
                ClsCN oCN = new ClsCN();
                DataSet oDSet;
                string sReceiveMan = "";
                oDSet = oCN.RunProcReturn("select * from OA_WorkLinkBillMod where HBillType='" + (HBillType ?? "").Replace("'", "''") + "' and HUser='" + (ClsPub.CurUserName ?? "").Replace("'", "''") + "'", "OA_WorkLinkBillMod");
                if (oDSet == null || oDSet.Tables[0].Rows.Count == 0)
                {
                    sReturn = "";
                    return;
                }
                sReceiveMan = ClsPub.isStrNull(oDSet.Tables[0].Rows[0]["HReceiveMan"]);
                sReturn = sReceiveMan;
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取默认接收人失败！" + ex.Message);
                sReturn = "";
            }
        }
        /// <summary>
        /// The multi-row form looks the id up in ClsGy_StockPlace_View and fills rows with a
        /// nonzero material id. The single-row overload below reads ClsIF_MouldStock_View instead.
        /// </summary>
        public static void SetGridMouldStock(long HMouldStockID, DataGridView grdMain,
         int HMaterIDCol, int HIDCol, int HNameCol, int HNumberCol)
        {
            if (HMouldStockID == 0)
                return;
            ClsGy_StockPlace_View otable = new ClsGy_StockPlace_View();
            if (otable.GetInfoByID(HMouldStockID))
            {

                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                    {
                        grdMain.Rows[i].Cells[HIDCol].Value = otable.omodel.HItemID;
                        grdMain.Rows[i].Cells[HNameCol].Value = otable.omodel.HName;
                        grdMain.Rows[i].Cells[HNumberCol].Value = otable.omodel.HNumber;
                    }
                }
            }
        }
        /// <summary>
        /// Fills row i from ClsIF_MouldStock_View without checking its material column. A zero id
        /// returns at once, and a failed lookup leaves the row unchanged.
        /// </summary>
        public static void SetGridMouldStock(long HMouldStockID, DataGridView grdMain,
        int HMaterIDCol, int i, int HIDCol, int HNameCol, int HNumberCol)
        {
            if (HMouldStockID == 0)
                return;
            ClsIF_MouldStock_View otable = new ClsIF_MouldStock_View();
            if (otable.GetInfoByID(HMouldStockID))
            {
                grdMain.Rows[i].Cells[HIDCol].Value = otable.omodel.HItemID;
                grdMain.Rows[i].Cells[HNameCol].Value = otable.omodel.HName;
                grdMain.Rows[i].Cells[HNumberCol].Value = otable.omodel.HNumber;
            }
        }
        /// <summary>
        /// Same steps as the row variant of SetGridWarehouse_K3: reads DAL.ClsIF_Warehouse_View and
        /// fills row i.
        /// </summary>
        public static void SetGridWarehouse_IF(long HWhID, DataGridView grdMain,
         int HMaterIDCol, int i, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            if (HWhID == 0)
                return;
            DAL.ClsIF_Warehouse_View otable = new DAL.ClsIF_Warehouse_View();
            if (otable.GetInfoByID(HWhID))
            {
                grdMain.Rows[i].Cells[HWHIDCol].Value = otable.omodel.HItemID;
                grdMain.Rows[i].Cells[HWHNameCol].Value = otable.omodel.HName;
                grdMain.Rows[i].Cells[HWHNumberCol].Value = otable.omodel.HNumber;
            }
        }
        /// <summary>
        /// Multi-row form of the ClsIF_Warehouse_View lookup: one query, then rows with a nonzero
        /// material id get the same id, name and number.
        /// </summary>
        public static void SetGridWarehouse_IF(long HWhID, DataGridView grdMain,
      int HMaterIDCol, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            if (HWhID == 0)
                return;
            DAL.ClsIF_Warehouse_View otable = new DAL.ClsIF_Warehouse_View();
            if (otable.GetInfoByID(HWhID))
            {

                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                    {
                        grdMain.Rows[i].Cells[HWHIDCol].Value = otable.omodel.HItemID;
                        grdMain.Rows[i].Cells[HWHNameCol].Value = otable.omodel.HName;
                        grdMain.Rows[i].Cells[HWHNumberCol].Value = otable.omodel.HNumber;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the fixed string "-1" without querying anything.
        /// </summary>
        public static string GetDeptStrByUser()
        {
            try
            {
                return "-1";
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取失败！" + ex.Message);
                return "0";
            }
        }
        /// <summary>
        /// Keeps amount equal to price times quantity after the cell in column sCol was edited. A
        /// quantity or price edit recomputes the amount, passed through isDoule with 2. An amount
        /// edit recomputes the price as amount / quantity, passed through isDoule with 4. Example:
        /// quantity 3 and price 2.5 give amount 7.5; then editing the amount to 10 gives 10/3 =
        /// 3.333… for the price.
        /// </summary>
        public static void Sub_RowCount(DataGridView grdMain, int sRow, int sCol, int HQtyCol, int HPriceCol, int HMoneyCol)
        {
            double sPrice = 0, sMoney = 0;
            // A zero quantity returns before any write, which also keeps the price division from
            // running with a zero divisor.
            if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value) == 0)
                return;
            if (sCol == HQtyCol || sCol == HPriceCol)
            {
                sMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = ClsPub.isDoule(sMoney, 2);
            }
            if (sCol == HMoneyCol)
            {
                sPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) / ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HPriceCol].Value = ClsPub.isDoule(sPrice, 4);
            }
        }//数量、单价、金额
        /// <summary>
        /// Same tab-separated export as DataToExcel, but it offers only the .xls filter and fills
        /// in sText as the suggested file name.
        /// </summary>
        public static void DataGridViewToExcel2(DataGridView grdMain, string sText)
        {
            SaveFileDialog oDlg = new SaveFileDialog();
            oDlg.Filter = "Execl文件(*.xls)|*.xls";
            oDlg.FilterIndex = 0;
            oDlg.RestoreDirectory = true;
            oDlg.CreatePrompt = true;
            oDlg.Title = "数据视图导出EXCEL文件";
            oDlg.FileName = sText;
            if (oDlg.ShowDialog() != DialogResult.OK)
                return;

            System.IO.Stream fStream;
            fStream = oDlg.OpenFile();
            System.IO.StreamWriter oStreamWriter
             = new System.IO.StreamWriter(fStream, System.Text.Encoding.GetEncoding("gb2312"));

            string sTemp = "";
            System.DateTime dBegin = System.DateTime.Now;
            try
            {
                for (int iCol = 0; iCol < grdMain.ColumnCount; iCol++)
                {
                    if (iCol > 0)
                        sTemp += "\t";
                    sTemp += grdMain.Columns[iCol].HeaderText;
                }
                oStreamWriter.WriteLine(sTemp);

                for (int iRow = 0; iRow < grdMain.Rows.Count; iRow++)
                {
                    string sLine = "";
                    for (int iCol = 0; iCol < grdMain.Columns.Count; iCol++)
                    {
                        if (iCol > 0)
                            sLine += "\t";

                        if (grdMain.Rows[iRow].Cells[iCol].Value == null)
                            sLine += string.Empty;
                        else
                        {
                            sLine += grdMain.Rows[iRow].Cells[iCol].Value.ToString();
                        }
                    }
                    oStreamWriter.WriteLine(sLine);
                }
                oStreamWriter.Close();
                fStream.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            finally
            {
                oStreamWriter.Close();
                fStream.Close();
            }
            MessageBox.Show("将此工作表导出为excel共耗时：" + System.DateTime.Now.Subtract(dBegin).TotalMilliseconds.ToString() + "毫秒");
        }
        /// <summary>
        /// Recomputes a taxed line after the cell in column sCol changed. Each branch derives the
        /// other cells from the edited one and rereads cells right after writing them, so later
        /// steps use the values just stored. The branch tests are separate ifs, so if two column
        /// indexes are equal, more than one branch runs in order.
        /// </summary>
        public static void Sub_RowCount(DataGridView grdMain, int sRow, int sCol,
        int HQtyCol, int HPriceCol, int HMoneyCol, int HTaxRateCol, int HTaxPriceCol,
        int HDiscountRateCol, int HRelTaxPriceCol, int HTaxMoneyCol, int HlineTotalCol, int HlineTotalBBCol)
        {
            // Discount values at or below 0 or at or above 1 are reset to 1. This runs before the
            // quantity check, so it happens even on rows with zero quantity.
            if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HDiscountRateCol].Value) <= 0
                 || ClsPub.isDoule(grdMain.Rows[sRow].Cells[HDiscountRateCol].Value) >= 1
                )
            {
                grdMain.Rows[sRow].Cells[HDiscountRateCol].Value = 1;
            }
            // Tax rates below 0 or above 100 are reset to 0, so later steps always see a rate from
            // 0 to 100.
            if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value) < 0
               || ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value) > 100
              )
            {
                grdMain.Rows[sRow].Cells[HTaxRateCol].Value = 0;
            }
            double sPrice = 0, sTaxPrice = 0, sTaxMoney = 0, sRelTaxPrice = 0, sMoney = 0, sTaxMoneyTotal = 0;
            // Zero quantity returns after the range fixes and before any derived cell changes,
            // which also guards the divisions by quantity below.
            if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value) == 0)
                return;
            // Quantity or price edit. Example: price 100, tax rate 13, quantity 2, discount 1 give
            // tax price 100×113/100 = 113, amount 200, discounted tax price 113, tax 200×13/100 =
            // 26 and line total 226.
            if (sCol == HQtyCol || sCol == HPriceCol)
            {
                sTaxPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * (100 + ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value)) / 100;
                grdMain.Rows[sRow].Cells[HTaxPriceCol].Value = ClsPub.isDoule(sTaxPrice, 4);
                sMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = ClsPub.isDoule(sMoney, 2);
                sRelTaxPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HDiscountRateCol].Value);
                grdMain.Rows[sRow].Cells[HRelTaxPriceCol].Value = ClsPub.isDoule(sRelTaxPrice, 4);
                sTaxMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value) / 100;
                grdMain.Rows[sRow].Cells[HTaxMoneyCol].Value = ClsPub.isDoule(sTaxMoney, 2);
                sTaxMoneyTotal = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) + ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxMoneyCol].Value);
                grdMain.Rows[sRow].Cells[HlineTotalCol].Value = ClsPub.isDoule(sTaxMoneyTotal, 2);
            }
            // Tax price edit: price = tax price / ((100 + rate)/100), then amount, discounted tax
            // price, tax and total follow. Example: tax price 113 at rate 13 gives price 113/1.13
            // = 100.
            if (sCol == HTaxPriceCol)
            {
                sPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxPriceCol].Value) / ((100 + ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value)) / 100);
                grdMain.Rows[sRow].Cells[HPriceCol].Value = ClsPub.isDoule(sPrice, 4);
                sMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = ClsPub.isDoule(sMoney, 2);
                sRelTaxPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HDiscountRateCol].Value);
                grdMain.Rows[sRow].Cells[HRelTaxPriceCol].Value = ClsPub.isDoule(sRelTaxPrice, 4);
                sTaxMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value) / 100;
                grdMain.Rows[sRow].Cells[HTaxMoneyCol].Value = ClsPub.isDoule(sTaxMoney, 2);
                sTaxMoneyTotal = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) + ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxMoneyCol].Value);
                grdMain.Rows[sRow].Cells[HlineTotalCol].Value = ClsPub.isDoule(sTaxMoneyTotal, 2);
            }
            // Amount edit: price = amount / quantity, and the tax price, discounted tax price, tax
            // and total follow from that price; the amount cell keeps the typed value.
            if (sCol == HMoneyCol)
            {
                sPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) / ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HPriceCol].Value = ClsPub.isDoule(sPrice, 4);
                sTaxPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * (100 + ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value)) / 100;
                grdMain.Rows[sRow].Cells[HTaxPriceCol].Value = ClsPub.isDoule(sTaxPrice, 4);
                sRelTaxPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HDiscountRateCol].Value);
                grdMain.Rows[sRow].Cells[HRelTaxPriceCol].Value = ClsPub.isDoule(sRelTaxPrice, 4);
                sTaxMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value) / 100;
                grdMain.Rows[sRow].Cells[HTaxMoneyCol].Value = ClsPub.isDoule(sTaxMoney, 2);
                sTaxMoneyTotal = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) + ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxMoneyCol].Value);
                grdMain.Rows[sRow].Cells[HlineTotalCol].Value = ClsPub.isDoule(sTaxMoneyTotal, 2);
            }
            // Tax rate edit keeps price and amount and rebuilds only the tax-dependent cells.
            // Example: price 100, amount 200 at rate 0 gives tax price 100, tax 0 and total 200.
            if (sCol == HTaxRateCol)
            {
                sTaxPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * (100 + ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value)) / 100;
                grdMain.Rows[sRow].Cells[HTaxPriceCol].Value = ClsPub.isDoule(sTaxPrice, 4);
                sRelTaxPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HDiscountRateCol].Value);
                grdMain.Rows[sRow].Cells[HRelTaxPriceCol].Value = ClsPub.isDoule(sRelTaxPrice, 4);
                sTaxMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value) / 100;
                grdMain.Rows[sRow].Cells[HTaxMoneyCol].Value = ClsPub.isDoule(sTaxMoney, 2);
                sTaxMoneyTotal = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) + ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxMoneyCol].Value);
                grdMain.Rows[sRow].Cells[HlineTotalCol].Value = ClsPub.isDoule(sTaxMoneyTotal, 2);
            }
            // A discount change alters the discounted tax price; tax and line total are rewritten
            // from the unchanged amount and rate.
            if (sCol == HDiscountRateCol)
            {
                sRelTaxPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HDiscountRateCol].Value);
                grdMain.Rows[sRow].Cells[HRelTaxPriceCol].Value = ClsPub.isDoule(sRelTaxPrice, 4);
                sTaxMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value) / 100;
                grdMain.Rows[sRow].Cells[HTaxMoneyCol].Value = ClsPub.isDoule(sTaxMoney, 2);
                sTaxMoneyTotal = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) + ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxMoneyCol].Value);
                grdMain.Rows[sRow].Cells[HlineTotalCol].Value = ClsPub.isDoule(sTaxMoneyTotal, 2);
            }
            // Line total edit works backwards: tax price = total / quantity, price = tax price /
            // ((100 + rate)/100), amount = price × quantity, then tax from the amount. Example:
            // total 226, quantity 2 and rate 13 give tax price 113, price 100, amount 200 and tax
            // 26; the total cell keeps the typed value.
            if (sCol == HlineTotalCol)
            {
                sTaxPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HlineTotalCol].Value) / ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HTaxPriceCol].Value = ClsPub.isDoule(sTaxPrice, 4);
                sPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxPriceCol].Value) / ((100 + ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value)) / 100);
                grdMain.Rows[sRow].Cells[HPriceCol].Value = ClsPub.isDoule(sPrice, 4);
                sMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = ClsPub.isDoule(sMoney, 2);

                sRelTaxPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HDiscountRateCol].Value);
                grdMain.Rows[sRow].Cells[HRelTaxPriceCol].Value = ClsPub.isDoule(sRelTaxPrice, 4);
                sTaxMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HTaxRateCol].Value) / 100;
                grdMain.Rows[sRow].Cells[HTaxMoneyCol].Value = ClsPub.isDoule(sTaxMoney, 2);
            }


        }

    }
}
