/*
 * Shows a list of bill rows from a caller-supplied query and lets the user open, trace, print and
 * re-lay-out them. The caller sets sSQL_Out, ModName and ModCaption before the form loads. Display
 * appends an ordering, runs the query, binds the result to grdMain, hides columns whose header
 * starts with "h", reapplies the saved layout and calls GraphLine to shade rows and fill the
 * counts. oSumGrid keeps grdSum in step with grdMain whenever Total runs. Loading is deferred:
 * timer2 fires once and arms timer1, whose tick disarms itself and calls Display, and other
 * handlers re-arm timer1 to reload.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using System.Data.SqlClient;
using System.Drawing;

namespace BLL
{
    /// <summary>
    /// 上翻下翻单据
    /// </summary>
    public partial class Xt_UpDownBillList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Query text that Display runs; because " order by 单据号 desc,hsubid " is appended to it, it
        /// must end where an ORDER BY may follow and return those two columns.
        /// </summary>
        public string sSQL_Out = "";
        public string ViewName = "Xt_UpDownBillList"; //自己填写 t_Entry
        /// <summary>
        /// ModName,ModCaption 为引出表使用
        /// </summary>
        public string ModName = "Xt_UpDownBillList"; //模块名称
        /// <summary>
        /// Used as the window title and caption in Load, and as sBillModel for the template dialog.
        /// </summary>
        public string ModCaption = "Xt_UpDownBillList"; //模块名称
        /// <summary>
        /// 过虑引出接口时使用
        /// </summary>
        public string BillType;
        public string FrmName;
        public const string ModRightName = "";
        public const string ModRightNameEdit = "_Edit";
        public const string ModRightNameCheck = "_Check";
        public const string ModRightNameClose = "_Close";
        public const string ModRightNameDelete = "_Delete";
        /// <summary>
        /// Only used after Sub_SetReport has been called with the template chosen in the dialog.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        private Panel pPic;
        private Label lblCaption;
        /// <summary>
        /// Linked to grdMain and grdSum in Load; Display gives it the total columns and Total asks
        /// it to recompute.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Its tick disarms it and calls Display, so setting Enabled to true is how the form
        /// schedules one reload.
        /// </summary>
        public Timer timer1;
        private ToolStripButton sx;
        private ToolStripButton dj;
        /// <summary>
        /// Enabled at design time; its single tick arms timer1, so the first query runs from the
        /// message loop after Load has set up the grid.
        /// </summary>
        private Timer timer2;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator5;
        private DataGridView grdMain;
        private Panel panel1;
        private Label lbljl;
        private Label lbldj;
        private DataGridView grdSum;
        private ToolStripButton scha;
        private ToolStripButton xcha;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton dy;
        private ToolStripButton @set;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton dc;
        public Xt_UpDownBillList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets grdMain to an empty, read-only, full-row-select grid before any data is bound.
        /// </summary>
        private void initGrid()
        {
            grdMain.RowTemplate.Height = 18;
            grdMain.RowTemplate.MinimumHeight = 18;
            grdMain.ColumnHeadersHeight = 35;//设置列头高度
            grdMain.RowHeadersVisible = false; //设置左侧行头不可见
            grdMain.ColumnHeadersVisible = true; //设置列头可见

            grdMain.ColumnCount = 0;
            grdMain.RowCount = 0;
            //设置选中颜色
            grdMain.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            grdMain.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkCyan;
            grdMain.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkCyan;
            grdMain.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;

            grdMain.RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grdMain.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            //设置选择模式 选择整行
            grdMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            //设置是否只读
            grdMain.ReadOnly = true;

            grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdMain.EnableHeadersVisualStyles = false;//禁止用户改变行标题外观

            //不自动添加行
            grdMain.AllowUserToAddRows = false;
            grdMain.AllowUserToDeleteRows = false; //用户不可删除行
            grdMain.AllowUserToResizeColumns = true;
            grdMain.AllowUserToResizeRows = false;
            grdMain.AllowUserToOrderColumns = false;

            //设置背景色
            grdMain.BackgroundColor = System.Drawing.Color.White;
            grdMain.GridColor = System.Drawing.Color.SeaShell;
            grdMain.ShowCellToolTips = true; //单元格提示

            //设置单元框线
            grdMain.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedVertical;

            // Uses the same form Name and AppPath that bclk_Click and mrlk_Click pass to
            // ClsPub.SaveGridView.
            ClsPub.GetGridView(grdMain, this.Name, ClsPub.AppPath);


        }
        /// <summary>
        /// 显示数据
        /// </summary>
        private void Display()
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet dsItem;
            string sSQL = "";
            string sShowNumber = "";

            // sShowNumber stays empty, so the statement is sSQL_Out plus the ordering; rows with
            // the same 单据号 end up adjacent, which the per-bill shading in GraphLine depends on.
            sSQL = sSQL_Out + sShowNumber + " order by 单据号 desc,hsubid ";

            // On a null result the message includes whatever RunProcReturn left in
            // ClsPub.sExeReturnInfo, and the grid keeps its previous data.
            dsItem = oCn.RunProcReturn(sSQL, "xt_xtgnb", ref ClsPub.sExeReturnInfo);

            if (dsItem == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            else
            {
                for (int i = 0; i < grdMain.ColumnCount; i++)
                {
                    grdMain.Columns[i].Frozen = false;
                }
                //显示在Grid中
                grdMain.DataSource = dsItem.Tables[0].DefaultView;
                string sTotal = "";

                // GetTotalCols yields a comma-separated list of column names, which is split and
                // handed to oSumGrid as the columns to total.
                sTotal = DBUtility.Gy_BaseFun.GetTotalCols(dsItem);
                string[] sTotals = sTotal.Split(System.Convert.ToChar(","));

                oSumGrid.BuildTotalCols(sTotals);
                for (int i = 0; i < grdMain.ColumnCount; i++)
                {
                    // Each column gets width 100 and automatic sorting; columns whose header
                    // starts with "h" or "H", such as hmainid, are hidden but Fun_GetCol can still
                    // find them by header text.
                    grdMain.Columns[i].Width = 100;
                    grdMain.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                    if (grdMain.Columns[i].HeaderText.Substring(0, 1).ToLower() == "h")
                    {
                        grdMain.Columns[i].Visible = false;
                    }
                    else
                    {
                        grdMain.Columns[i].Visible = true;
                    }
                }
                // Runs after the width and visibility defaults, so whatever it applies takes
                // precedence over them.
                ClsPub.GetGridView(grdMain, this.Name, ClsPub.AppPath);

                //表单的时候，隔行显示不同的背景色
                GraphLine();
            }
        }

        /// <summary>
        /// Recomputes grdSum only when grdMain has both rows and columns; it is called on cell
        /// mouse-up and on column or row-header width changes so the sum grid follows the main
        /// grid.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();

                oSumGrid.Total();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each arming of timer1 produce exactly one Display.
            timer1.Enabled = false;
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {

            // Refresh goes through timer1 rather than calling Display directly, unlike the query
            // button.
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();

        }
        /// <summary>
        /// 打开单据
        /// </summary>
        private void Sub_ShowBill()
        {
            long lBillID = 0;
            string sBillType = "";

            if (grdMain.CurrentRow == null) return;
            lBillID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            sBillType = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据类型")].Value);
            if (lBillID == 0) return;
            ClsPub_BLL.Sub_ShowRelationBill(sBillType);
            // Arms timer1 so the list reloads once control returns to the message loop.
            timer1.Enabled = true;
        }
        /// <summary>
        /// 获取列的位置
        /// </summary>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private int Fun_GetCol(string sCol)
        {
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                if (ClsPub.isStrNull(grdMain.Columns[i].HeaderText).ToUpper().Trim() == sCol.Trim().ToUpper())
                {
                    return i;
                }
            }
            return 0;
        }

        private void Xt_UpDownBillList_Load(object sender, EventArgs e)
        {
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            // oSumGrid is linked to both grids before any Total call can reach it; the data itself
            // is loaded later by the timers.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
        }

        private void cx_Click(object sender, EventArgs e)
        {

            // Runs the query synchronously, unlike Refresh, which defers it to timer1.
            Display();
        }

        private void xz_Click(object sender, EventArgs e)
        {
        }

        private void sc_Click(object sender, EventArgs e)
        {
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            timer1.Enabled = true;
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current layout under this form's Name so the next GetGridView call can
            // apply it.
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Resets the columns to the default layout and saves that, so the default is what
            // later GetGridView calls apply.
            ClsPub.DefaultGridView(grdMain);

            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        /// <summary>
        /// 表单背景色
        /// </summary>
        private void GraphLine()
        {
            // Rows are shaded from the top down, a bill at a time. Row 0 is Lavender, and once a
            // non-zero hmainid has been read the colour flips where the hmainid changes. For
            // example, bills of two, one and two rows give Lavender, Lavender, White, Lavender,
            // Lavender. If there is no hmainid column, Fun_GetCol falls back to column 0.
            int icol = Fun_GetCol("hmainid");
            int irow = Fun_GetCol("hsubid");
            long lBillid = 0;
            // Starts false so the first bill is Lavender; it flips at each change of hmainid.
            bool bIsFirst = false;
            // Counts bills: one for the first id read plus one per change of hmainid.
            long lnum = 0;
            for (int i = 0; i < grdMain.RowCount; i++)
            {

                // A zero lBillid means no id has been read yet, so this branch takes the row's id
                // and counts it without flipping the colour.
                if (lBillid == 0)
                {
                    lBillid = ClsPub.isLong(grdMain.Rows[i].Cells[icol].Value);
                    lnum++;

                }
                else if (lBillid != ClsPub.isLong(grdMain.Rows[i].Cells[icol].Value))
                {
                    lBillid = ClsPub.isLong(grdMain.Rows[i].Cells[icol].Value);
                    bIsFirst = !bIsFirst;
                    lnum++;
                }
                if (bIsFirst)
                {
                    grdMain.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    grdMain.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Lavender;
                }

            }
            // With hmainid values 7,7,4,9,9 the count is 3 bills and the record label shows 5.
            lbldj.Text = "查询出 " + lnum.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }
        /// <summary>
        /// 批量清空Grid中单元格的值
        /// </summary>
        /// <param name="BRow">开始行号</param>
        /// <param name="BCol">开始列号</param>
        /// <param name="ERow">结束行号</param>
        /// <param name="ECol">结束列号</param>
        /// <param name="sText">未使用</param>
        /// <returns></returns>
        private void SetDataGrid(int BRow, int BCol, int ERow, int ECol, string sText)
        {
            for (int iRow = BRow; iRow <= ERow; iRow++)
            {
                for (int iCol = BCol; iCol <= ECol; iCol++)
                {
                    grdMain.Rows[iRow].Cells[iCol].Value = System.DBNull.Value;
                }
            }
        }

        private void sh_Click(object sender, EventArgs e)
        {

        }

        private void qsh_Click(object sender, EventArgs e)
        {

        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
        /// <summary>
        /// 画单据的最后一行的框线
        /// </summary>
        private void GraphicsGrid()
        {
            Graphics oGraphics = this.grdMain.CreateGraphics();
            System.Drawing.Pen oPen = new System.Drawing.Pen(Color.Black);

            oPen.Width = 1;


            int iWidth;
            if (grdMain.RowHeadersVisible)
                iWidth = grdMain.RowHeadersWidth;
            else
                iWidth = 0;
            foreach (DataGridViewColumn dr in grdMain.Columns)
            {
                iWidth = iWidth + dr.Width;
            }

            int iHeight;
            if (grdMain.ColumnHeadersVisible)
                iHeight = grdMain.ColumnHeadersHeight;
            else
                iHeight = 0;
            // The y position starts at the column header height and adds each row's height; with a
            // 35-pixel header and three 18-pixel rows the line is drawn at y = 89.
            foreach (DataGridViewRow dr in grdMain.Rows)
            {
                iHeight = iHeight + dr.Height;
                if (dr.Index == grdMain.RowCount - 1)
                {
                    oGraphics.DrawLine(oPen, new Point(0, iHeight), new Point(iWidth, iHeight));
                }

            }
            oPen.Dispose();
            // The pen and the Graphics from CreateGraphics are disposed here, since a new pair is
            // made on every Paint.
            oGraphics.Dispose();

        }

        private void grdMain_DoubleClick_1(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// Wired to grdMain.Paint, so the last-row line is drawn again on every repaint.
        /// </summary>
        private void grdMain_Paint_1(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {

        }

        private void set_Click(object sender, EventArgs e)
        {
            // Only shows the template dialog for this module; its result is not read.
            Gy_OpenTmp fTmp = new Gy_OpenTmp();
            fTmp.sBillName = ModName;
            fTmp.sBillModel = ModCaption;
            fTmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp fTmp = new Gy_OpenTmp();
            fTmp.sBillName = ModName;
            fTmp.sBillModel = ModCaption;
            fTmp.ShowDialog();
            // Printing happens only when the dialog returns OpenFao; the chosen template goes to
            // Sub_SetReport before Report is used.
            if (fTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OpenFao)
            {
                Sub_SetReport(fTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp fTmp = new Gy_OpenTmp();
            fTmp.sBillName = ModName;
            fTmp.sBillModel = ModCaption;
            fTmp.ShowDialog();
            if (fTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OpenFao)
            {
                Sub_SetReport(fTmp.sOpenTmp);

                // Same flow as printing, but Report shows a print preview instead.
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// 2015-04-10 打印采用不合并物料的方式
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            DataTable dt = new DataTable();
            // Passes an empty table and the HMaterID column index (0 if absent) to
            // Utility.FillRecordToReport.
            int icol = Fun_GetCol("HMaterID");
            Utility.FillRecordToReport(Report, grdMain, dt, icol);
        }

        private void scha_Click(object sender, EventArgs e)
        {
            // The two look-up handlers differ only in the boolean, true here and false for xcha,
            // and both pass the grid and this form's MdiParent.
            ClsPub_BLL.UpBillShow(grdMain, true, this.MdiParent);
        }

        private void xcha_Click(object sender, EventArgs e)
        {
            ClsPub_BLL.UpBillShow(grdMain, false, this.MdiParent);
        }
    }
}
