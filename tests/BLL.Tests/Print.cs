using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BLL.Tests
{
    /// <summary>
    /// Prints a form's grid: clicks its 打印 button, chooses the template in the picker, and gives the
    /// printed text's lines (title, field names, then one line a record).
    /// </summary>
    static class Print
    {
        public static string[] Run(Form f, string sTmp)
        {
            StringWriter sw = new StringWriter();
            TextWriter oOut = Console.Out;
            Console.SetOut(sw);
            try
            {
                Ui.Answer(d =>
                {
                    Gy_OpenTmp t = (Gy_OpenTmp)d;
                    t.grdMain.CurrentCell = t.grdMain.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["名称"].Value == sTmp).Cells["名称"];
                    t.cmdOK.PerformClick();
                });
                ((ToolStrip)f.Controls.Find("Tool", true)[0]).Items["dy"].PerformClick();
            }
            finally
            {
                Console.SetOut(oOut);
            }
            return sw.ToString().Split('\n').Where(s => s != "").ToArray();
        }
    }
}
