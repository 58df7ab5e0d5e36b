using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

// Application.OpenForms is shared by all threads: tests that answer dialogs must not run side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BLL.Tests
{
    /// <summary>
    /// Drives forms from a test: pumps the message loop, and answers the next dialog that opens.
    /// </summary>
    static class Ui
    {
        public static void WaitFor(Func<bool> done, int ms = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// When a form that is not open now shows (a dialog or a message box), calls answer with it once.
        /// Dispose the returned timer to stop waiting when no form may show.
        /// </summary>
        public static System.Windows.Forms.Timer Answer(Action<Form> answer)
        {
            HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !known.Contains(x) && x.Visible);
                if (f != null)
                {
                    t.Stop();
                    t.Dispose();
                    answer(f);
                }
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// Closes the next dialog or message box with the given result.
        /// </summary>
        public static System.Windows.Forms.Timer Answer(DialogResult result)
        {
            return Answer(f => f.DialogResult = result);
        }
    
        /// <summary>
        /// Answers Mono's file dialog: types the path into its file name box, presses Open/Save.
        /// </summary>
        public static void FileName(Form f, string sPath)
        {
            f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = sPath;
            ((Button)f.AcceptButton).PerformClick();
        }
    }
}
