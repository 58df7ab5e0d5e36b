/*
 * Lists the attachments tied to one document, chosen by the HBillNo, HBillType and HBillID fields
 * the caller sets, and lets the user upload, open, download and delete them. Loading runs through
 * timer1, which is enabled at design time: each tick turns it off and runs Display, and the
 * refresh button turns it back on, so each refresh is one deferred query. Display binds the view
 * to grdMain. Each row action then reads the selected record's HMainID through the grid's header
 * text and loads that record with ClsXt_FileCtrl.ShowBill. File content is kept in the database:
 * upload adds the record and then stores the file, while open and download first extract it into
 * the "a" folder under ClsPub.AppPath.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Pub_Class;
using ClsPub = Pub_Class.ClsPub;
using Pub_Control;
using SQLHelper;

using System.IO;
using System.Diagnostics;
using DBUtility;
namespace BLL
{
    public partial class Xt_File :Form
    {
        /// <summary>
        /// Created in Xt_File_Load; Display reads its frozen-column count and completion column, so
        /// Display must not run before Load.
        /// </summary>
        public frmBillQueryCondition_New frmCondition; //条件设置
        private const string ViewName = "h_v_Xt_FileList";
        private const string ModCaption = "单据附件列表";
        public string sServer = "";
        public string sDataBase = "";
        public string sUser = "";
        public string sPassword = "";
        /// <summary>
        /// Stamped onto each uploaded record; unlike HBillNo and HBillType, it plays no part in the
        /// list filter.
        /// </summary>
        public long HBillID;
        /// <summary>
        /// Set by the caller before the form loads; Display treats null as an empty string, which
        /// matches only rows with an empty HBillNo.
        /// </summary>
        public string HBillNo;
        public string HBillType;
        public ClsXt_FileCtrl oFrm;
        /// <summary>
        /// Reassigned on each upload; the show, delete and download paths use their own local
        /// instances instead.
        /// </summary>
        private ClsXt_FileCtrl oBill = new ClsXt_FileCtrl();

        public Xt_File()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化列表
        /// </summary>
        private void initGrid()
        {
            // Column setup and layout are keyed by this.Name, which is the same key bclk and mrlk
            // use to save and reset widths.
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }	

		/// <summary>
		/// 查询函数
		/// </summary>
		private void Display()
		{
            ClsCN cn = new ClsCN();

            DataSet set;
            string sSQL = "";
            // Single quotes are doubled so a value such as O'Brien stays inside its SQL literal as
            // O''Brien.
            string sFilter = "and HBillNo='" + (HBillNo ?? "").Replace("'", "''") + "' and HBillType='" + (HBillType ?? "").Replace("'", "''") + "'";
            sSQL = "select * from " + ViewName + " where 1=1 " + sFilter + " order by HMainID ";
            set = cn.RunProcReturn(sSQL, ViewName, ref ClsPub.sExeReturnInfo);
            // A null set is what signals a failed query here; ClsPub.sExeReturnInfo carries the
            // reason and is appended to the message.
            if (set == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                // Unfreezing every column before rebinding lets DisplayGrid apply the frozen count
                // afresh; iCol comes from ClsPub.isInt on the condition text.
                for (int i = 0; i < grdMain.ColumnCount; i++)
                {
                    grdMain.Columns[i].Frozen = false;
                }
                grdMain.DataSource = set.Tables[0].DefaultView;
                int iCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
                string sCompleteCol = frmCondition.cmbHComplete.Text;//判断是否标记完成
                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sCompleteCol, iCol);
                GraphLine();
            }
        }

        #region 窗体过滤部分

        

		#region 方法

		
		private void timer1_Tick(object sender, EventArgs e)//窗体加载刷新
		{
			// Turning the timer off first makes each enable cause one query, not one every 10 ms.
			timer1.Enabled=false;
			Display();
		}
        
        
		//退出
		private void tc_Click(object sender, EventArgs e)
		{
            this.Close();
		}

		private void sx_Click(object sender, EventArgs e)
		{
			// Refresh only re-arms timer1, so the query runs on the next tick rather than inside
			// this click.
			timer1.Enabled=true;
		}

        private void ck_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void Sub_ShowBill()
        {
            ClsCN cn = new ClsCN();

            long lngSelectedid = 0;
            if (grdMain.CurrentRow == null) return;
            // If no header matches, Fun_GetCol returns 0, so the id is read from the first column;
            // a value that ClsPub.isLong turns into 0 stops the action.
            lngSelectedid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lngSelectedid == 0) return;
            ClsXt_FileCtrl oBill = new ClsXt_FileCtrl();
            if (oBill.ShowBill(lngSelectedid, ref ClsPub.sExeReturnInfo, cn))
            {
                string sFileName = Path.GetFileName(oBill.HFileName);
                // The stored content is written to AppPath\a under the bare file name, and
                // ShowFile opens that same path, so the two must keep building it the same way.
                if (oBill.CompressBackFile(ClsPub.AppPath + "\\a\\" + sFileName, oBill.HInterID, cn))
                {
                    ShowFile(sFileName);
                }
               
            }
            else
            {
                MessageBox.Show("附件未找到！", "提示");
            }
            oBill = null;
        }

        private void ShowFile(string FileName)
        {
            string sFile = "";
            sFile = ClsPub.AppPath + "\\a\\" + Path.GetFileName(FileName);

            Process p = new Process();
            p.StartInfo.FileName = sFile;
            // Starting a process with a document path opens it in the program associated with its
            // extension.
            p.Start();
        }

        private int Fun_GetCol(string sCol)//取col行
        {
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                // Matching ignores case and surrounding spaces: a header " HMainID " matches
                // "hmainid".
                if (ClsPub.isStrNull(grdMain.Columns[i].HeaderText).ToUpper().Trim() == sCol.Trim().ToUpper())
                {
                    return i;
                }
            }
            return 0;
        }


		#endregion 方法

		#endregion 窗体过滤部分

        private void Xt_File_Load(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            initGrid();
        }

        private void cx_Click(object sender, EventArgs e)
        {
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void Sub_DeleteBill()
        {
            ClsCN cn = new ClsCN();

            long lngSelectedid = 0;
            if (grdMain.CurrentRow == null) return;
            // The row is taken from CurrentCell rather than CurrentRow, unlike the show and
            // download paths.
            lngSelectedid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("HMainID")].Value);
            if (lngSelectedid == 0) return;

            ClsXt_FileCtrl oBill = new ClsXt_FileCtrl();
            if (oBill.ShowBill(lngSelectedid, ref ClsPub.sExeReturnInfo, cn))
            {
                // ShowBill must succeed before the prompt, so the user is asked only about a
                // record that still exists; HInterID then comes from the loaded record.
                if (MessageBox.Show("确定要删除当前附件？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (!oBill.DeleteBill(oBill.HInterID, ref ClsPub.sExeReturnInfo, cn))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    else
                    {
                        Display();
                    }
                }
            }
            else
            {
                MessageBox.Show("附件未找到", "提示");
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        private void yl_Click(object sender, EventArgs e)
        {
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void GraphLine()
        {
        }

        #region -数据表格相关函数-
        /// <summary>
        /// 清空数据表格范围内容值
        /// </summary>
        /// <param name="BRow">起始行</param>
        /// <param name="BCol">起始列</param>
        /// <param name="ERow">结束行</param>
        /// <param name="ECol">结束列</param>
        private void SetDataGrid(int BRow, int BCol, int ERow, int ECol, string sText)
        {
            // Both ranges are inclusive: BRow 2 to ERow 3 with BCol 0 to ECol 1 clears four cells;
            // any index outside the grid throws.
            for (int i = BRow; i <= ERow; i++)
            {
                for (int j = BCol; j <= ECol; j++)
                {
                    grdMain.Rows[i].Cells[j].Value = DBNull.Value;
                }
            }
        }

        private void GraphicsGrid()
        {
        }
        #endregion
        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
      

        private void Loading_Click(object sender, EventArgs e)//上传文件
        {
            OpenFileDialog open = new OpenFileDialog();
            ClsCN cn = new ClsCN();
            oBill = new ClsXt_FileCtrl();
            open.Filter = "所有文件|*.*";

            if (open.ShowDialog() == DialogResult.OK)
            {
                if (open.FileName != "")
                {
                    FileInfo fileInfo = new FileInfo(open.FileName);
                    // Size, extension, full path and bare name all come from the chosen file; the
                    // three document keys tie the record to this form's document.
                    oBill.HFileSize = fileInfo.Length;
                    oBill.HFileType = fileInfo.Extension;
                    oBill.HPath = fileInfo.FullName;
                    oBill.HFileName = fileInfo.Name;
                    oBill.HRemark = "";
                    oBill.HBillID = HBillID;
                    oBill.HBillNo = HBillNo;
                    oBill.HBillType = HBillType;

                    // The record is added first because AddBill supplies the HInterID that
                    // CompressFile needs to find the row for the file content.
                    if (oBill.AddBill(ref ClsPub.sExeReturnInfo, cn))
                    {
                        // The content goes into the HFile column of Xt_Accessories for that
                        // HInterID.
                        if (oBill.CompressFile(open.FileName, "Xt_Accessories", "HFile", oBill.HInterID, cn))//压缩文件
                        {
                            Display();
                        }
                        else
                        {
                            // When storing the content fails, the record just added is deleted, so
                            // the list shows no entry without a file behind it.
                            oBill.DeleteBill(oBill.HInterID, ref ClsPub.sExeReturnInfo, cn);
                            MessageBox.Show("上传失败!", "提示");
                        }
                    }
                    else
                    {
                        MessageBox.Show("上传失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                }
                else
                {
                    return;
                }
            }
        }

        private void xz_Click(object sender, EventArgs e)
        {
            Sub_DownLoad();
        }

        private void Sub_DownLoad()
        {
            ClsCN cn = new ClsCN();

            long lngSelectedid = 0;
            string fileName = "";
            string sFilter = "";
            int i = 0;
            SaveFileDialog dlg = new SaveFileDialog();

            if (grdMain.CurrentRow == null) return;
            lngSelectedid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lngSelectedid == 0) return;

            ClsXt_FileCtrl oBill = new ClsXt_FileCtrl();
            if (oBill.ShowBill(lngSelectedid, ref ClsPub.sExeReturnInfo, cn))
            {
                fileName = Path.GetFileName(oBill.HFileName);

                i = fileName.LastIndexOf(".");
                // Worked example: for "report.pdf", i = 6, sFilter = ".pdf", and the filter becomes
                // ".pdf|.pdf|所有文件|*.*". For a name with no dot, i = -1, so sFilter becomes "."
                // plus the whole name.
                sFilter = "." + fileName.Substring(i + 1, fileName.Length - i - 1);
                sFilter = sFilter + "|" + sFilter;

                dlg.FileName = fileName;
                dlg.Filter = sFilter + "|所有文件|*.*";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (dlg.FileName != "")
                    {
                        if (oBill.CompressBackFile(ClsPub.AppPath + "\\a\\" + fileName, oBill.HInterID, cn))
                        {
                            // File.Move throws if the target already exists; the save dialog has
                            // already asked about overwriting, so the old file is removed first.
                            if (File.Exists(dlg.FileName))
                            {
                                File.Delete(dlg.FileName);
                            }
                            // The extracted copy in AppPath\a is moved, not copied, so it does not
                            // stay in the temporary folder after a successful download.
                            File.Move(ClsPub.AppPath + "\\a\\" + fileName, dlg.FileName);
                            MessageBox.Show("附件下载成功！", "提示");
                            return;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("附件未找到！", "提示");
            }
            oBill = null;
        }

    }
}
