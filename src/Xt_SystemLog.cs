/*
 * Shows system log rows from a database view in a grid, lets the user filter them through a
 * query-condition dialog, delete the selected row, and save or reset the grid's column layout.
 * Load creates the condition dialog, builds a one-node tree and prepares the grid; the timer's
 * first tick then runs the initial Display. After that, the refresh and query buttons run Display
 * again. Display either runs a fixed top-5000 query or uses the dialog's SQL, binds the result,
 * and records where the "id" column sits, which Delete then reads to find the row's key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using SQLHelper;
using DBUtility;
using Pub_Control;
using Pub_Class;
using ClsPub = Pub_Class.ClsPub;


namespace BLL
{
    public class Xt_SystemLog : System.Windows.Forms.Form
    {
        public DBUtility.frm_B_BillQueryCondition_New frmCondition = null;
        /// <summary>
        /// View used by the default query and passed to the condition dialog so it can build
        /// filters against the same source.
        /// </summary>
        private const string ViewName = "h_v_Xt_SystemLogList";
        private const string ModName = "用户";
        /// <summary>
        /// Set by Display from the "id" column; it stays 0 until the first display, so Delete would
        /// read column 0 before then.
        /// </summary>
        private int HItemIDCol = 0;
        private int HNumberCol = 0;
        ClsCN oCn = new ClsCN();
        ClsXt_SystemLog oSS = new ClsXt_SystemLog();
        ClsXt_SystemLogHlp oSSHlp = new ClsXt_SystemLogHlp();

        public ClsPub.Enum_InputMode InputMode = ClsPub.Enum_InputMode.Enum_Browse;
        public long HItemID = 0;

        #region 定义窗体变量
        private System.Windows.Forms.TreeNode CurNode = new TreeNode();
        DBUtility.ClsPub oPub = new DBUtility.ClsPub();
        private ToolStripButton yl;
        private ToolStripButton sc;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStrip ToolBar;
        private ToolStripButton xs;
        private ImageList imageList1;
        private System.Windows.Forms.TabControl stTab;
        private System.Windows.Forms.TabPage tabPage1;
        private Timer timer1;
        private SplitContainer splitContainer1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator5;
        private TreeView tv;
        private Panel panel1;
        private Label label6;
        private DataGridView grdMain;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 窗体初始化

        public Xt_SystemLog()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体加载
        //窗体关闭保存用户设置
        private void Xt_SystemLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving on close keeps column changes, stored under this form's Name in the
            // application path.
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void Xt_SystemLog_Load(object sender, EventArgs e)
        {

            // Created at load so Display can read its SqlStr even if the user never opens the
            // query dialog.
            frmCondition = new DBUtility.frm_B_BillQueryCondition_New();
            LoadTree();
            initGrid();
            InputMode = ClsPub.Enum_InputMode.Enum_Browse;
        }
        private void LoadTree()
        {
            try
            {
                tv.Nodes.Clear();
                tv.ImageList = imageList1;
                // Replaces the designer's placeholder node with a single root keyed "T0" titled
                // with the form caption, using image 0 normally and image 1 when selected.
                TreeNode Node0 = tv.Nodes.Add("T0", this.Text, 0, 1);
            }
            catch (Exception ex)
            {

                MessageBox.Show("加载树型失败！" + ex.Message, "提示");
            }
        }
        /// <summary>
        /// 初始化显示控件
        /// </summary>
        private void initGrid()
        {
            Gy_BaseFun.initGrid(grdMain);            
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        private void Display()
        {
            ClsCN oCn = new ClsCN();
            System.Data.DataSet oDs;
            string SqlText = "";
            string SqlText1 = "";

            // An empty filter falls back to the newest 5000 rows of the view; otherwise the
            // dialog's full SQL is used. Both are sorted by 日期 descending, and SqlText1 is empty
            // here so it adds nothing.
            if (frmCondition.SqlStr.Trim().Length == 0)
            {
                SqlText = "Select top 5000 * from " + ViewName + " order by 日期 desc";
            }
            else
            {
                SqlText = frmCondition.SqlStr + SqlText1 + " order by 日期 desc";
            }

            oDs = oCn.RunProcReturn(SqlText, ViewName);
            // On a null result the grid keeps its previous data and the message carries
            // ClsPub.sExeReturnInfo.
            if (oDs == null)
            {
                MessageBox.Show("显示失败！原因：" + ClsPub.sExeReturnInfo);
                return;
            }
            grdMain.DataSource = oDs.Tables[0].DefaultView;
            Gy_BaseFun.DisplayGrid(grdMain, this.Name);
            // The lookup runs after binding because column positions come from the bound result;
            // Delete depends on this index.
            HItemIDCol = Fun_GetCol("id");
        }
        #endregion

        #region 工具框操作
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void xs_Click(object sender, EventArgs e)
        {
            Display();

        }

        private void cx_Click(object sender, EventArgs e)
        {

            // Each query disposes the old dialog and builds a new one. Tag is reset to "" so that
            // only an "OK" set by the dialog triggers Display, and cancelling leaves the grid
            // unchanged.
            frmCondition.Dispose();
            frmCondition = new DBUtility.frm_B_BillQueryCondition_New();
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = this.Name;
            frmCondition.ShowDialog();

            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }
        /// <summary>
        /// 按列名获取列号
        /// </summary>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private int Fun_GetCol(string sCol)
        {
            return Gy_BaseFun.Fun_GetCol(sCol, grdMain);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // The reset layout is saved at once, so the defaults also apply the next time the form
            // opens.
            ClsPub.DefaultGridView(grdMain);
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            if (Gy_BaseFun.AllowRow(grdMain))
            {
                if (MessageBox.Show("确定要删除当前项目？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {

                    // Takes the key from the current row's HItemIDCol cell. GetInfoByID must find
                    // the record before DeleteByID runs, and only a successful delete reloads the
                    // grid.
                    long iHItemID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HItemIDCol].Value);

                    if (oSSHlp.GetInfoByID(iHItemID))
                    {
                        if (oSS.DeleteByID(iHItemID))
                        {
                            MessageBox.Show("删除项目成功！", "提示");
                            Display();
                        }
                        else
                            MessageBox.Show("删除项目失败！", "提示");
                    }
                }
            }
        }
        private void sc_Click(object sender, EventArgs e)
        {
            Delete();
        }
        #endregion
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes it fire only once, so the first Display runs after
            // the form has finished loading rather than repeating on every tick.
            timer1.Enabled = false;
            Display();
        }

        private void yl_Click(object sender, EventArgs e)
        {
        }

        #region 列表点击操作

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        ///  清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Xt_SystemLog));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("项目");
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.xs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.stTab = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tv = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.ToolBar.SuspendLayout();
            this.stTab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBar
            // 
            this.ToolBar.AutoSize = false;
            this.ToolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolBar.BackgroundImage")));
            this.ToolBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolBar.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yl,
            this.toolStripSeparator4,
            this.sc,
            this.toolStripSeparator2,
            this.cx,
            this.xs,
            this.toolStripSeparator5,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator8,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator9});
            this.ToolBar.Location = new System.Drawing.Point(0, 0);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.Padding = new System.Windows.Forms.Padding(0);
            this.ToolBar.Size = new System.Drawing.Size(877, 50);
            this.ToolBar.Stretch = true;
            this.ToolBar.TabIndex = 13;
            this.ToolBar.Text = "toolStrip1";
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(yl_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.White;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(35, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Click += new System.EventHandler(sc_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(35, 47);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(cx_Click);
            // 
            // xs
            // 
            this.xs.AutoSize = false;
            this.xs.Image = ((System.Drawing.Image)(resources.GetObject("xs.Image")));
            this.xs.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xs.Name = "xs";
            this.xs.Size = new System.Drawing.Size(35, 47);
            this.xs.Text = "刷新";
            this.xs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xs.Click += new System.EventHandler(xs_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(bclk_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "文件夹.bmp");
            this.imageList1.Images.SetKeyName(1, "文件夹2.bmp");
            // 
            // stTab
            // 
            this.stTab.Controls.Add(this.tabPage1);
            this.stTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stTab.Location = new System.Drawing.Point(0, 0);
            this.stTab.Name = "stTab";
            this.stTab.SelectedIndex = 0;
            this.stTab.Size = new System.Drawing.Size(735, 495);
            this.stTab.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage1.Controls.Add(this.grdMain);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(727, 469);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "列表视图";
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(3, 3);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(719, 461);
            this.grdMain.TabIndex = 20;
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DoubleClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tv);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.stTab);
            this.splitContainer1.Size = new System.Drawing.Size(877, 495);
            this.splitContainer1.SplitterDistance = 138;
            this.splitContainer1.TabIndex = 16;
            // 
            // tv
            // 
            this.tv.BackColor = System.Drawing.Color.White;
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.ForeColor = System.Drawing.Color.Black;
            this.tv.ImageIndex = 0;
            this.tv.ImageList = this.imageList1;
            this.tv.Indent = 18;
            this.tv.ItemHeight = 18;
            this.tv.LineColor = System.Drawing.Color.Navy;
            this.tv.Location = new System.Drawing.Point(0, 20);
            this.tv.Name = "tv";
            treeNode1.ForeColor = System.Drawing.Color.Black;
            treeNode1.Name = "tjbb";
            treeNode1.NodeFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            treeNode1.StateImageKey = "文件夹1.ico";
            treeNode1.Text = "项目";
            this.tv.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tv.SelectedImageIndex = 1;
            this.tv.Size = new System.Drawing.Size(138, 475);
            this.tv.TabIndex = 18;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(138, 20);
            this.panel1.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "系统日志";
            // 
            // Xt_SystemLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(877, 545);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.ToolBar);
            this.Name = "Xt_SystemLog";
            this.Text = "系统日志";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Xt_SystemLog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Xt_SystemLog_FormClosing);
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.stTab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
