/*
 * Wraps per-form grid layout handling for bill lists. Layouts are loaded, saved or reset by form
 * name through Pub_Class.ClsPub under AppPath. DisplayGrid builds on Gy_BaseFun.DisplayGrid and
 * then freezes leading columns and greys rows marked complete.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// 单据列表的公共函数；列格式按窗体名保存在 AppPath 下
    /// </summary>
    public static class Xt_BaseBillFun
    {
        public static void initGridList(DataGridView grd, string sFormName)
        {
            Gy_BaseFun.initGrid(grd);
            // The saved layout is applied after initGrid, so it is read on top of the read-only,
            // single-row-select settings.
            Pub_Class.ClsPub.GetGridView(grd, sFormName, Pub_Class.ClsPub.AppPath);
        }

        public static void SaveGrid(DataGridView grd, string sFormName)
        {
            Pub_Class.ClsPub.SaveGridView(grd, sFormName, Pub_Class.ClsPub.AppPath);
        }

        public static void DefaultGridView(DataGridView grd, string sFormName)
        {
            Pub_Class.ClsPub.DefaultGridView(grd);
            // Resets the grid and then saves it, so the default layout overwrites the stored one
            // for this form.
            Pub_Class.ClsPub.SaveGridView(grd, sFormName, Pub_Class.ClsPub.AppPath);
        }

        /// <summary>
        /// 绑定数据后：格式和保存的列格式，冻结前 iFrozenCol 列，完成标记列为真的行显示为灰底
        /// </summary>
        public static void DisplayGrid(DataGridView grd, string sFormName, string sCompleteCol, int iFrozenCol)
        {
            Gy_BaseFun.DisplayGrid(grd, sFormName);
            // The column count bounds the loop, so iFrozenCol may exceed it; for example, 3 with
            // only 2 columns freezes both.
            for (int i = 0; i < iFrozenCol && i < grd.ColumnCount; i++)
            {
                grd.Columns[i].Frozen = true;
            }
            // A blank or unknown column name skips row shading entirely.
            if (sCompleteCol.Trim() == "" || !grd.Columns.Contains(sCompleteCol))
            {
                return;
            }
            int iCol = grd.Columns[sCompleteCol].Index;
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                // Each row's cell in the completion column is passed through isBool; rows where
                // that is true are shaded.
                if (Pub_Class.ClsPub.isBool(oRow.Cells[iCol].Value))
                {
                    oRow.DefaultCellStyle.BackColor = Color.LightGray;
                }
            }
        }
    }
}
