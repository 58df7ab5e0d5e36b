/*
 * Builds a one-column LIKE filter for ViewName. On load it reads the view's column names into
 * cmbHCol. On OK it writes the full select into SqlStr and sets both Tag and DialogResult, so
 * callers can check either one. ViewName must be set before the form loads; ModName is not read
 * here.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SQLHelper;

namespace DBUtility
{
    /// <summary>
    /// 过滤条件：调用前设 ViewName、ModName；确定后 Tag 为 "OK"，
    /// SqlStr 为 select * from ViewName where 1=1 加所选列 like '%内容%'（没有 order by）
    /// </summary>
    public class frm_B_BillQueryCondition_New : Form
    {
        public string ViewName = "";
        public string ModName = "";
        public string SqlStr = "";
        public ComboBox cmbHCol = new ComboBox();
        public TextBox txtHValue = new TextBox();
        public Button cmdOK = new Button();

        public frm_B_BillQueryCondition_New()
        {
            Text = "过滤条件";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 110);
            Label lblCol = new Label { Text = "字段", Location = new Point(12, 15), AutoSize = true };
            Label lblValue = new Label { Text = "包含", Location = new Point(12, 45), AutoSize = true };
            // DropDownList limits the field to the column names loaded from the view.
            cmbHCol.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbHCol.SetBounds(60, 12, 240, 20);
            txtHValue.SetBounds(60, 42, 240, 20);
            cmdOK.Text = "确定";
            cmdOK.SetBounds(140, 75, 75, 25);
            cmdOK.Click += cmdOK_Click;
            Button cmdCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cmdCancel.SetBounds(225, 75, 75, 25);
            Controls.AddRange(new Control[] { lblCol, lblValue, cmbHCol, txtHValue, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            Load += frm_B_BillQueryCondition_New_Load;
        }

        private void frm_B_BillQueryCondition_New_Load(object sender, EventArgs e)
        {
            // where 1=0 returns no rows but keeps the schema, so only the view's column names are
            // fetched.
            DataSet ds = new ClsCN().RunProcReturn("select * from " + ViewName + " where 1=0", ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("读取字段失败！" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            foreach (DataColumn oCol in ds.Tables[0].Columns)
            {
                cmbHCol.Items.Add(oCol.ColumnName);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Example: view h_v_X, column HBillNo and text A'B give "select * from h_v_X where 1=1
            // and HBillNo like '%A''B%'".
            SqlStr = "select * from " + ViewName + " where 1=1";
            // The filter is added only when both a column and a text are given; otherwise SqlStr
            // selects every row.
            if (cmbHCol.Text != "" && txtHValue.Text != "")
            {
                // Single quotes are doubled, but % and _ typed in the text still act as LIKE
                // wildcards.
                SqlStr += " and " + cmbHCol.Text + " like '%" + txtHValue.Text.Replace("'", "''") + "%'";
            }
            Tag = "OK";
            // Setting DialogResult closes the modal form after Tag is set.
            DialogResult = DialogResult.OK;
        }
    }
}
