/*
 * Static row checks for a DataGridView. Each takes the grid, a column index and a row index i,
 * converts that cell's value through ClsPub, and returns false when the rule fails or true
 * otherwise.
 */
using System.Windows.Forms;
using Pub_Class;
namespace BLL
{
  public class ClsCheckGridView
    {
        /// <summary>
        /// 检查数量的单元格
        /// </summary>
        public static bool Fun_CheckQty(DataGridView grd, int HQtyCol, int i)
        { 
           
            // A quantity passes only when it is above zero, so 0 or -1 both return false; i and
            // the column index must be in range or the indexers throw.
            if (ClsPub.isDoule(grd.Rows[i].Cells[HQtyCol].Value) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查仓库的单元格
        /// </summary>
        public static bool Fun_CheckWareHouse(DataGridView grd, int HWhIDCol, int i)
        {

            // A converted ID of 0 counts as unset here and in the checks below; any other value,
            // negative included, passes.
            if (ClsPub.isLong(grd.Rows[i].Cells[HWhIDCol].Value) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查仓位的单元格
        /// </summary>
        public static bool Fun_CheckStockPlace(DataGridView grd, int HSPIDCol, int i)
        {

            if (ClsPub.isLong(grd.Rows[i].Cells[HSPIDCol].Value) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查单位的单元格
        /// </summary>
        public static bool Fun_CheckUnit(DataGridView grd, int HUnitIDCol, int i)
        {

            if (ClsPub.isLong(grd.Rows[i].Cells[HUnitIDCol].Value) == 0)
            {
                return false;
            }
            return true;
        }
    }
}
