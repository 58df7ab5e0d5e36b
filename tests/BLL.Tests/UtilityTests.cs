/*
 * Tests Utility's report helpers. Each fill test writes a small template to a temp file, loads it
 * into a GridppReport, fills the report from a DataTable or a pair of grids, and then compares the
 * report's detail records with the rows it should have kept. A last test checks the folder that
 * report templates are read from.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using gregn6Lib;
using Xunit;

namespace BLL.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void FillRecordToReport_MatchesFieldsByNameIgnoringCaseAndSkipsNullCells()
        {
            string sFile = Path.GetTempFileName();
            // The template has a title line and then the fields HNumber, HName and HQty. The
            // table's column names differ from these only in case, Other matches no field, and
            // HQty has no column at all.
            File.WriteAllText(sFile, "T\nHNumber\nHName\nHQty\n");
            GridppReport oReport = new GridppReport();
            oReport.LoadFromFile(sFile);
            // The temp file is deleted as soon as it is loaded, so only the report object is used
            // after this point.
            File.Delete(sFile);
            DataTable dt = new DataTable();
            dt.Columns.Add("hnumber");
            dt.Columns.Add("HNAME");
            dt.Columns.Add("Other");
            dt.Rows.Add("A1", "甲", "x");
            dt.Rows.Add("A2", null, "y");

            Utility.FillRecordToReport(oReport, dt);

            var rs = oReport.DetailGrid.Recordset.Records;
            // Each table row becomes one record. "hnumber" fills HNumber even though the case
            // differs, a null cell leaves its field null, HQty stays null because it has no
            // column, and Other is ignored.
            Assert.Equal(2, rs.Count);
            Assert.Equal(new object[] { "A1", "甲", null }, rs[0]);
            Assert.Equal(new object[] { "A2", null, null }, rs[1]);
        }

        // The grid and table copies keep just the rows whose find column is filled, each in its own record.
        [Fact]
        public void FillRecordToReport_FromAGridOrTable_CopiesTheKeptRowsOnly()
        {
            DataTable t = new DataTable();
            t.Columns.Add("HNumber");
            t.Columns.Add("HName");
            // Rows with an empty HNumber sit between the filled ones, so every fill has to drop
            // rows 0 and 2 and keep A1 and A2 in order.
            t.Rows.Add("", "x");
            t.Rows.Add("A1", "甲");
            t.Rows.Add("", "y");
            t.Rows.Add("A2", "乙");
            Form f = new Form();
            DataGridView grd = new DataGridView { AllowUserToAddRows = false, DataSource = t }, grd2 = new DataGridView { AllowUserToAddRows = false, Visible = false };
            f.Controls.Add(grd);
            f.Controls.Add(grd2);
            // Showing the form lets the bound grid build its rows from t before any fill reads
            // them.
            f.Show();
            Action<IGridppReport>[] oFills =
            {
                r => Utility.FillRecordToReport(r, grd, grd2, false, 0, false),
                r => Utility.FillRecordToReport(r, grd, grd2, false, 0),
                r => Utility.FillRecordToReport(r, grd, grd2, 0),
                r => Utility.FillRecordToReport(r, grd, new DataTable(), 0),
                r => Utility.FillRecordToReport(r, t, new DataTable(), 0),
            };
            try
            {
                foreach (Action<IGridppReport> oFill in oFills)
                {
                    string sFile = Path.GetTempFileName();
                    File.WriteAllText(sFile, "T\nHNumber\nHName\n");
                    GridppReport oReport = new GridppReport();
                    oReport.LoadFromFile(sFile);
                    File.Delete(sFile);
                    // OK closes any dialog a fill may open. Disposing the timer stops the wait
                    // when no dialog shows.
                    using (Ui.Answer(DialogResult.OK))
                    {
                        oFill(oReport);
                    }
                    // Each record's values are joined into one string, so the first kept row
                    // becomes "A1"+"甲".
                    Assert.Equal(new[] { "A1甲", "A2乙" }, oReport.DetailGrid.Recordset.Records.Select(r => string.Concat(r)));
                }
            }
            finally
            {
                f.Close();
            }
        }

        [Fact]
        public void SamplePaths_OutsideASamplesFolderStartAtTheProgramsFolder()
        {
            // The expected path is the lower-cased program folder with \Reports\ added.
            Assert.Equal(Application.StartupPath.ToLower() + "\\Reports\\", Utility.GetReportTemplatePath());
        }
    }
}
