/*
 * Shows a DataTable in a read-only, single-row grid and closes with OK on a pick or Cancel on Esc.
 * Callers read the picked row from the public grdMain after ShowDialog returns OK. Pick only sets
 * OK when a current row exists.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// 基础资料选择列表：双击或回车选中当前行（DialogResult.OK），Esc 取消。
    /// bDownMenu 为真时是无边框下拉列表，显示在屏幕坐标 (x, y)。
    /// </summary>
    public class frmBaseView : Form
    {
        public DataGridView grdMain = new DataGridView();

        public frmBaseView(DataTable oTable, string sTitle, bool bDownMenu, int x, int y)
        {
            Text = sTitle;
            // With KeyPreview set, the form sees Enter and Esc before the grid, which would
            // otherwise use Enter to move down a row.
            KeyPreview = true;
            grdMain.Dock = DockStyle.Fill;
            Gy_BaseFun.initGrid(grdMain);
            grdMain.DataSource = oTable;
            grdMain.DoubleClick += (s, e) => Pick();
            KeyDown += frmBaseView_KeyDown;
            Controls.Add(grdMain);
            if (bDownMenu)
            {
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.Manual;
                Location = new Point(x, y);
                // The drop-down is a fixed 400 by 200 pixels; the normal dialog is 600 by 400,
                // centred on its parent.
                Size = new Size(400, 200);
            }
            else
            {
                StartPosition = FormStartPosition.CenterParent;
                Size = new Size(600, 400);
            }
        }

        private void frmBaseView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled keeps the grid from also acting on Enter.
                e.Handled = true;
                Pick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult on a modal form closes it.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void Pick()
        {
            // With no current row, as in an empty table, nothing happens and the window stays
            // open.
            if (grdMain.CurrentRow != null)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
