/*
 * Keeps a one-row totals grid under a main DataGridView in step with it. The caller assigns
 * ogrdMain and oGridsum, picks the summed columns with BuildTotalCols, then calls SetGridsum to
 * copy the layout and write the label, and Total to fill in the sums. Both SetGridsum and Total
 * map each main column to the totals column at its DisplayIndex, so SetGridsum must run first to
 * give oGridsum enough columns. It must run again after main columns are reordered or resized.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 列表合计：ogrdMain 下方一行的合计表格 oGridsum
    /// </summary>
    public class ClsGridListSum
    {
        public DataGridView ogrdMain;
        public DataGridView oGridsum;
        /// <summary>
        /// Holds Index values of ogrdMain columns, not display positions; Total compares them with
        /// DataGridViewColumn.Index.
        /// </summary>
        private List<int> oTotalCols = new List<int>();

        /// <summary>
        /// 需要合计的列序号；空串忽略
        /// </summary>
        public void BuildTotalCols(string[] sCols)
        {
            // Clearing first makes each call replace the list rather than add to it.
            oTotalCols.Clear();
            foreach (string s in sCols)
            {
                if (s.Trim() != "")
                {
                    // Parsed through isInt, so " 3 " gives 3 and "2.9" gives 2.
                    oTotalCols.Add(ClsPub.isInt(s));
                }
            }
        }

        /// <summary>
        /// 合计表格一行，列数、列宽和显示与主表格一致，横向滚动同步；合计表格第 k 列对应主表格显示位置 k 的列，
        /// 第一个显示列为“合计”
        /// </summary>
        public void SetGridsum()
        {
            oGridsum.ColumnHeadersVisible = false;
            oGridsum.RowHeadersVisible = ogrdMain.RowHeadersVisible;
            oGridsum.RowHeadersWidth = ogrdMain.RowHeadersWidth;
            oGridsum.ColumnCount = ogrdMain.ColumnCount;
            oGridsum.RowCount = 1;
            foreach (DataGridViewColumn oCol in ogrdMain.Columns)
            {
                // Example: a main column with Index 4 shown first (DisplayIndex 0) sets the width
                // and visibility of totals column 0, so the totals line up with what the user
                // sees.
                oGridsum.Columns[oCol.DisplayIndex].Visible = oCol.Visible;
                oGridsum.Columns[oCol.DisplayIndex].Width = oCol.Width;
            }
            // The offset is copied only at this call; later scrolling of the main grid is not
            // followed until SetGridsum runs again.
            oGridsum.HorizontalScrollingOffset = ogrdMain.HorizontalScrollingOffset;
            oGridsum.Rows[0].Cells[LabelCol()].Value = "合计";
        }

        /// <summary>
        /// 合计列为主表格各行之和，文本列合计为 0 时不显示
        /// </summary>
        public void Total()
        {
            // Found once before the loop; that cell keeps the label and is never overwritten, even
            // if its column is listed for summing.
            int iLabelCol = LabelCol();
            foreach (DataGridViewColumn oCol in ogrdMain.Columns)
            {
                if (oCol.DisplayIndex == iLabelCol)
                {
                    continue;
                }
                // Columns not listed are reset to an empty string on every call, which clears any
                // earlier value.
                object oValue = "";
                if (oTotalCols.Contains(oCol.Index))
                {
                    double dSum = 0;
                    foreach (DataGridViewRow oRow in ogrdMain.Rows)
                    {
                        // The new-row placeholder is skipped, and cells isDoule cannot read count
                        // as 0: values 2, "3.5", empty and "abc" sum to 5.5.
                        dSum += oRow.IsNewRow ? 0 : ClsPub.isDoule(oRow.Cells[oCol.Index].Value);
                    }
                    // A string-typed column whose sum is 0 stays blank, while a column of any
                    // other value type shows 0.
                    if (dSum != 0 || oCol.ValueType != typeof(string))
                    {
                        oValue = dSum;
                    }
                }
                oGridsum.Rows[0].Cells[oCol.DisplayIndex].Value = oValue;
            }
        }

        /// <summary>
        /// 第一个显示列的显示位置
        /// </summary>
        private int LabelCol()
        {
            // Starts at ColumnCount, above any real DisplayIndex, so the value still equal to it
            // afterwards means no column is visible.
            int iPos = ogrdMain.ColumnCount;
            foreach (DataGridViewColumn oCol in ogrdMain.Columns)
            {
                if (oCol.Visible)
                {
                    iPos = Math.Min(iPos, oCol.DisplayIndex);
                }
            }
            // Example: visible columns at display positions 3 and 1 give 1; with every column
            // hidden the label goes to position 0.
            return iPos == ogrdMain.ColumnCount ? 0 : iPos;
        }
    }
}
