/*
 * Turns frmBaseView into a multi-row stock picker. Its data is loaded on form load from a view and
 * connection fixed at construction, so subclasses only pass different ones. The caller sets
 * sDlgWhere and optionally sPrimaryCol before showing the form. When the form closes, OKTag is set
 * from DialogResult.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 即时库存选择：列出视图 h_v_KF_ICInventoryList 中 sDlgWhere（以 and 开头）筛选的库存，可选多行；
    /// 确定（或双击、回车）后 OKTag 为 OK，取消为 Cancel。子类只换视图和连接。
    /// </summary>
    public class KF_ICInventoryList : DBUtility.frmBaseView
    {
        public string sPrimaryCol = "";
        public string sDlgWhere = "";
        public ClsPub.Enum_OKTag OKTag = ClsPub.Enum_OKTag.Cancel;
        private readonly string sViewName;
        private readonly ClsSqlHelper oCn;

        public KF_ICInventoryList()
            : this("h_v_KF_ICInventoryList", new SQLHelper.ClsCN())
        {
        }

        /// <summary>
        /// The base grid starts with no table; rows are loaded in OnLoad, once sDlgWhere has been
        /// set.
        /// </summary>
        protected KF_ICInventoryList(string sView, ClsSqlHelper oConnection)
            : base(null, "即时库存", false, 0, 0)
        {
            sViewName = sView;
            oCn = oConnection;
            // The form name is the runtime type name, so each subclass keeps its own saved grid
            // layout in DisplayGrid.
            Name = GetType().Name;
            // This overrides the single-row selection set by initGrid.
            grdMain.MultiSelect = true;
            // Buttons with a DialogResult close the modal form with that result when clicked.
            Controls.Add(new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK });
            Controls.Add(new Button { Text = "取消", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string sMsg = "";
            // sDlgWhere follows where 1=1 and must begin with and; if left empty, every row of the
            // view is listed.
            DataSet ds = oCn.RunProcReturn("select * from " + sViewName + " where 1=1 " + sDlgWhere, sViewName, ref sMsg);
            if (ds == null)
            {
                MessageBox.Show("读取即时库存失败！" + sMsg, "提示");
                return;
            }
            grdMain.DataSource = ds.Tables[0];
            DBUtility.Gy_BaseFun.DisplayGrid(grdMain, Name);
            int iCol = Fun_GetCol(sPrimaryCol);
            // Fun_GetCol returns 0 on a miss, so an unknown non-empty sPrimaryCol still moves
            // focus to column 0 when that column is visible.
            if (sPrimaryCol != "" && grdMain.Rows.Count > 0 && grdMain.Columns[iCol].Visible)
            {
                grdMain.CurrentCell = grdMain.Rows[0].Cells[iCol];
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // OK comes from Enter, a double-click or the OK button. Esc, the Cancel button or
            // closing the window gives Cancel.
            OKTag = DialogResult == DialogResult.OK ? ClsPub.Enum_OKTag.OK : ClsPub.Enum_OKTag.Cancel;
            base.OnFormClosed(e);
        }

        public int Fun_GetCol(string sCol)
        {
            return DBUtility.Gy_BaseFun.Fun_GetCol(sCol, grdMain);
        }
    }
}
