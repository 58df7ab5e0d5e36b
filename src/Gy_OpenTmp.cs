/*
 * Lists, adds and deletes print templates stored in Gy_OpenTmp for module sBillName. The caller
 * sets sBillName and sBillModel before showing the form. Display reloads the grid after each add
 * or delete. A pick by OK button or double-click stores the template name in sOpenTmp and sets
 * OKTag to OpenFao before closing. Add and delete work through ClsGy_OpenTmp_Ctl and report
 * failures using ClsPub.sExeReturnInfo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 打印模板：列出模块 sBillName 的模板（Gy_OpenTmp.HModel 为模块，HName 为模板名），
    /// 选中确定后 sOpenTmp 为模板名、OKTag 为 OpenFao；可新增、删除模板
    /// </summary>
    public class Gy_OpenTmp : Form
    {
        public string sBillName = "";
        public string sBillModel = "";
        public string sOpenTmp = "";
        /// <summary>
        /// This starts as OK and only becomes OpenFao after a pick, so callers test for OpenFao to
        /// tell a pick from a cancel.
        /// </summary>
        public ClsPub.Enum_OKTag OKTag = ClsPub.Enum_OKTag.OK;
        public DataGridView grdMain = new DataGridView();
        public TextBox txtHNumber = new TextBox();
        public TextBox txtHName = new TextBox();
        public Button cmdOK = new Button { Text = "确定" };
        public Button cmdCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
        public Button cmdAdd = new Button { Text = "新增" };
        public Button cmdDel = new Button { Text = "删除" };

        public Gy_OpenTmp()
        {
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 320);
            grdMain.Dock = DockStyle.Fill;
            grdMain.ReadOnly = true;
            grdMain.AllowUserToAddRows = false;
            grdMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdMain.MultiSelect = false;
            FlowLayoutPanel pBottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            pBottom.Controls.AddRange(new Control[] { new Label { Text = "编号", AutoSize = true }, txtHNumber, new Label { Text = "名称", AutoSize = true }, txtHName, cmdAdd, cmdDel, cmdOK, cmdCancel });
            Controls.Add(grdMain);
            Controls.Add(pBottom);
            CancelButton = cmdCancel;
            cmdOK.Click += cmdOK_Click;
            // A double-click runs the same handler as the OK button.
            grdMain.DoubleClick += cmdOK_Click;
            cmdAdd.Click += cmdAdd_Click;
            cmdDel.Click += cmdDel_Click;
            Load += Gy_OpenTmp_Load;
        }

        private void Gy_OpenTmp_Load(object sender, EventArgs e)
        {
            // The title uses sBillModel while the query filters on sBillName, so both need setting
            // before the form loads.
            Text = "打印模板设置 - " + sBillModel;
            Display();
        }

        private void Display()
        {
            string sMsg = "";
            // Only rows with HStopflag=0 for this module are shown. The aliases 编号 and 名称 become
            // the column names that cmdOK_Click reads.
            DataSet ds = new SQLHelper.ClsCN().RunParamReturn("select HItemID,HNumber as 编号,HName as 名称 from Gy_OpenTmp where HModel=@p0 and HStopflag=0 order by HNumber", "Gy_OpenTmp", ref sMsg, sBillName);
            if (ds == null)
            {
                MessageBox.Show("读取打印模板失败！" + sMsg);
                return;
            }
            grdMain.DataSource = ds.Tables[0];
            // HItemID stays bound but hidden, so cmdDel_Click can still read it from the current
            // row.
            grdMain.Columns["HItemID"].Visible = false;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请选择打印模板！");
                return;
            }
            // The template's name is returned, not its number or ID.
            sOpenTmp = ClsPub.isStrNull(grdMain.CurrentRow.Cells["名称"].Value);
            OKTag = ClsPub.Enum_OKTag.OpenFao;
            // Close runs without setting DialogResult, so callers should rely on OKTag rather than
            // the dialog result.
            Close();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            ClsGy_OpenTmp_Ctl oCtl = new ClsGy_OpenTmp_Ctl();
            // Blank fields are rejected before any database check.
            if (txtHNumber.Text.Trim() == "" || txtHName.Text.Trim() == "")
            {
                MessageBox.Show("编号和名称不能为空！");
                return;
            }
            // A duplicate number stops the add before anything is saved.
            if (oCtl.HavSameNumber(0, txtHNumber.Text.Trim()))
            {
                MessageBox.Show("编号重复！");
                return;
            }
            oCtl.oModel.HNumber = txtHNumber.Text.Trim();
            oCtl.oModel.HName = txtHName.Text.Trim();
            // The template is stored under sBillName, the same value Display filters on, so the
            // new row appears after the refresh.
            oCtl.oModel.HModel = sBillName;
            if (!oCtl.AddNew())
            {
                MessageBox.Show("新增失败！" + ClsPub.sExeReturnInfo);
                return;
            }
            Display();
        }

        private void cmdDel_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            // The template is deleted by the hidden HItemID of the current row; on failure the
            // shared sExeReturnInfo supplies the message.
            if (!new ClsGy_OpenTmp_Ctl().DeleteByID(ClsPub.isLong(grdMain.CurrentRow.Cells["HItemID"].Value)))
            {
                MessageBox.Show("删除失败！" + ClsPub.sExeReturnInfo);
                return;
            }
            Display();
        }
    }
}
