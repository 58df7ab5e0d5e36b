using System;
using System.Data;
using System.IO;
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
            File.WriteAllText(sFile, "T\nHNumber\nHName\nHQty\n");
            GridppReport oReport = new GridppReport();
            oReport.LoadFromFile(sFile);
            File.Delete(sFile);
            DataTable dt = new DataTable();
            dt.Columns.Add("hnumber");
            dt.Columns.Add("HNAME");
            dt.Columns.Add("Other");
            dt.Rows.Add("A1", "甲", "x");
            dt.Rows.Add("A2", null, "y");

            Utility.FillRecordToReport(oReport, dt);

            var rs = oReport.DetailGrid.Recordset.Records;
            Assert.Equal(2, rs.Count);
            Assert.Equal(new object[] { "A1", "甲", null }, rs[0]);
            Assert.Equal(new object[] { "A2", null, null }, rs[1]);
        }
    }
}
