/*
 * Holds two public controls, txtFrozenCol and cmbHComplete, for list display settings.
 */
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// 列表过滤设置：冻结列数和完成标记列
    /// </summary>
    public class frmBillQueryCondition_New : Form
    {
        public TextBox txtFrozenCol = new TextBox();
        public ComboBox cmbHComplete = new ComboBox();
    }
}
