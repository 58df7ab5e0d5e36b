/*
 * A data-import window that loads a chosen .xls worksheet into the main grid, keeps a totals grid
 * in step with it, and hands the rows to an overridable import hook. Load sets the caption, binds
 * the sum helper to grdMain and grdSum, then calls initData before initGrid. Picking a file stores
 * ExcelPath and calls OpenExcelData, which needs both ExcelPath and sSheetName to be non-blank.
 * Import, print and preview then act on whatever grdMain holds. Sub_DataIn and initData are
 * virtual, so derived forms supply the real import and setup.
 */
using System;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using SQLHelper;
using ClsPub = Pub_Class.ClsPub;

namespace BLL
{
    public partial class Gy_DataInTmp:Form
    {
        /// <summary>
        /// Shown as the window title and caption label on Load, and passed as sBillModel to the
        /// template dialog.
        /// </summary>
        public string ModCaption = "数据导入模块";
        /// <summary>
        /// Passed as sBillName to the template dialog by the settings, print and preview buttons.
        /// </summary>
        public string ModName = "9999";
        public string ModRightName = "Gy_DataInTmp";
        public string ModRightNameEdit = "_Edit";
        public string ModRightNameCheck = "_Check";
        public string ModRightNameClose = "_Close";
        public string ModRightNameDelete = "_Delete";
        public string ModRightNameMoney = "_Money";
        public string ModRightNameQty = "_Qty";
        /// <summary>
        /// Set by the file picker; blank means no file is chosen, and OpenExcelData rejects it.
        /// </summary>
        public string ExcelPath;
        /// <summary>
        /// Starts empty, so OpenExcelData refuses to load until a derived form or caller sets a
        /// sheet name.
        /// </summary>
        public string sSheetName = "";
        ClsGridListSum oSumGrid = new ClsGridListSum();

        #region 窗体方法
        public Gy_DataInTmp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 数据表格的初始化设置
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        /// <summary>
        /// sx_Click turns the timer on and each tick turns it off again, so one refresh click
        /// yields a single tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 数据管理工具条

        /// <summary>
        /// 窗体的载入
        /// </summary>
        private void Gy_DataInTmp_Load(object sender, EventArgs e)
        {
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            //合计设置
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initData();
            initGrid();
        }
        /// <summary>
        /// 保存列表          
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// 保存默认宽度          
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        #endregion

        #region 数据工具条事件

        private void GraphLine()
        {
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void Total()
        {
            // With zero rows or zero columns no totals are computed, and grdSum is left as it was.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// 选择Excel文件的路径
        /// </summary>
        private void cmdHPath_Click(object sender, EventArgs e)
        {
            OpenExcelFile.Title = "Open Excel File  ";
            // FileName is cleared before the dialog opens, so a cancelled dialog leaves it empty
            // and ExcelPath falls back to "".
            OpenExcelFile.FileName = "";
            OpenExcelFile.Filter = "Microsoft Office Excel Files(*.xls)|*.xls";
            OpenExcelFile.ShowDialog();

            if (OpenExcelFile.FileName != "")
            {
                this.ExcelPath = OpenExcelFile.FileName;
                OpenExcelData();
            }
            else
            {
                this.ExcelPath = "";
            }
        }

        private void dc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        /// <summary>
        /// 打开Excel文件
        /// </summary>
        public virtual bool OpenExcelData()
        {
            // The path is checked before the sheet, and Trim makes whitespace-only values count as
            // blank; either failure shows a message and returns false, otherwise the loader's
            // result is returned.
            if (this.ExcelPath.Trim() == "")
            {
                MessageBox.Show("错误的路径！");
                return false;
            }
            else if (this.sSheetName.Trim() == "")
            {
                MessageBox.Show("错误的工作簿！");
                return false;
            }
            else
            {
                return Gy_BaseFun.OpenExcelData(this.ExcelPath, this.sSheetName, this.grdMain);
            }
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        private void Out_Click(object sender, EventArgs e)
        {
            // grdMain disallows user-added rows, so there is no placeholder row and a count of
            // zero really means nothing was loaded.
            if (grdMain.Rows.Count == 0)
            {
                MessageBox.Show("没有可以导入的数据！");
            }
            else
            {
                Sub_DataIn();
            }
        }

        /// <summary>
       /// 所选模块导入模块设置
       /// </summary>   
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp fForm = new Gy_OpenTmp();
            fForm.sBillName = this.ModName;
            fForm.sBillModel = this.ModCaption;
            fForm.ShowDialog();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp fForm = new Gy_OpenTmp();
            fForm.sBillName = this.ModName;
            fForm.sBillModel = this.ModCaption;
            fForm.ShowDialog();
            // Only the OpenFao result loads the chosen template from sOpenTmp and prints; any
            // other dialog outcome does nothing.
            if (fForm.OKTag == ClsPub.Enum_OKTag.OpenFao)
            {
                Sub_SetReport(fForm.sOpenTmp);
                Report.Print(true);
            }
        }

        /// <summary>
        /// 预览
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp fForm = new Gy_OpenTmp();
            fForm.sBillName = this.ModName;
            fForm.sBillModel = this.ModCaption;
            fForm.ShowDialog();
            if (fForm.OKTag == ClsPub.Enum_OKTag.OpenFao)
            {
                Sub_SetReport(fForm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportFetchRecordByDataTable()
        {
            Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);//将DataTable中的记录按照列名映射至报表中
        }

        #endregion

        #endregion

        /// <summary>
        /// Empty here; Out_Click calls it only when grdMain holds at least one row.
        /// </summary>
        public virtual void Sub_DataIn()
        {
        }

        public virtual void initData()
        {
            // Runs during Load before initGrid; clearing ExcelPath makes OpenExcelData reject a
            // load until a file is picked, so overrides should keep this reset.
            this.ExcelPath = "";
        }
    }
}
