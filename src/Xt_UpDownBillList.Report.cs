using System;
using System.IO;

namespace BLL
{
    public partial class Xt_UpDownBillList
    {
        /// <summary>
        /// 设置报表: loads the chosen template from report\ under the application's folder; the report
        /// fetches the grid's rows through ReportFetchRecordByDataTable when it runs.
        /// </summary>
        private void Sub_SetReport(string sTmp)
        {
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"report\" + sTmp + ".grf"));
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }
    }
}
