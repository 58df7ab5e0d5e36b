/*
 * Builds a date dialog in code: a calendar fills the form above an OK button and a Cancel button,
 * and Enter and Escape are bound to them. OK sets the flag and closes the form. Cancel closes the
 * form through its DialogResult and leaves the flag false.
 */
using System;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 选择日期：确定后 isSelected 为真，所选日期在 MC1
    /// </summary>
    public class FrmSelectDate : Form
    {
        public bool isSelected = false;
        public MonthCalendar MC1 = new MonthCalendar();

        public FrmSelectDate()
        {
            Text = "选择日期";
            StartPosition = FormStartPosition.CenterParent;
            // With one day allowed, SelectionStart is the chosen date.
            MC1.MaxSelectionCount = 1;
            MC1.Dock = DockStyle.Fill;
            Button cmdOK = new Button { Text = "确定", Dock = DockStyle.Bottom };
            Button cmdCancel = new Button { Text = "取消", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            cmdOK.Click += cmdOK_Click;
            // MC1 is added before the buttons because WinForms docks the last-added controls
            // first. The two bottom buttons are placed before the Fill calendar, which then takes
            // only the space left.
            Controls.Add(MC1);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            ClientSize = new System.Drawing.Size(240, 230);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The OK button has no DialogResult, so closing here makes ShowDialog report Cancel as
            // well. Callers can tell OK apart only by isSelected.
            isSelected = true;
            Close();
        }
    }
}
