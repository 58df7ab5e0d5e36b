/*
 * Shows a dialog listing every operator name in Gy_Czygl on the main database, sorted by name, and
 * hands back the chosen names. The caller must set bSingle before showing the form, because the
 * Load handler reads it to pick the selection mode. OK or a double-click joins the selection into
 * sReturn and sets IsOk, then closes the form. Cancel, or a failed read, leaves both fields at
 * their initial values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;

namespace Pub_Control
{
    /// <summary>
    /// 用户选择：bSingle 为真时选一个用户，否则可选多个；确定后 IsOk=1，sReturn 为所选用户名，多个以逗号分隔
    /// </summary>
    public class Gy_UserSelect : Form
    {
        public bool bSingle = true;
        public int IsOk = 0;
        public string sReturn = "";
        public ListBox lstUser = new ListBox();

        public Gy_UserSelect()
        {
            Text = "选择用户";
            StartPosition = FormStartPosition.CenterParent;
            Button cmdOK = new Button { Text = "确定", Dock = DockStyle.Bottom };
            Button cmdCancel = new Button { Text = "取消", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            lstUser.Dock = DockStyle.Fill;
            cmdOK.Click += cmdOK_Click;
            // A double-click goes through the same handler as OK, so it also prompts when nothing
            // is selected.
            lstUser.DoubleClick += cmdOK_Click;
            Controls.Add(lstUser);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            CancelButton = cmdCancel;
            Load += Gy_UserSelect_Load;
        }

        private void Gy_UserSelect_Load(object sender, EventArgs e)
        {
            lstUser.SelectionMode = bSingle ? SelectionMode.One : SelectionMode.MultiExtended;
            // The two-argument RunProcReturn returns null on a database error and leaves the
            // message in ClsPub.sExeReturnInfo, which is why that message is shown.
            DataSet ds = new ClsCN().RunProcReturn("select Czymc from Gy_Czygl order by Czymc", "Gy_Czygl");
            if (ds == null)
            {
                MessageBox.Show("读取用户失败！" + ClsPub.sExeReturnInfo);
                return;
            }
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                lstUser.Items.Add(ClsPub.isStrNull(oRow["Czymc"]));
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (lstUser.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择用户！");
                return;
            }
            string[] sUsers = new string[lstUser.SelectedItems.Count];
            lstUser.SelectedItems.CopyTo(sUsers, 0);
            // SelectedItems come in list order. For example, with items A and B both selected,
            // sReturn is "A,B".
            sReturn = string.Join(",", sUsers);
            // As in FrmSelectDate, OK sets no DialogResult, so callers check IsOk rather than the
            // ShowDialog result.
            IsOk = 1;
            Close();
        }
    }
}
