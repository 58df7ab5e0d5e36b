/*
 * Declares report operations: loading a template into a GridppReport, record fetch and posting
 * hooks, printing, preview, export, and access to the path and report object.
 */
using gregn6Lib;

namespace BLL
{
    /// <summary>
    /// 报表接口: the members ReportBase offers.
    /// </summary>
    public interface IReport
    {
        void MainReport(GridppReport Report, string FileName);
        void rpt_BeforePostRecord();
        void rpt_FetchRecord();
        void BeforePostRecord();
        void FetchRecord();
        void FetchRecordDataTable();
        void Print(bool ShowPrintDialg);
        void PrintPreview(bool ShowModal);
        void Export(GRExportType type, bool ShowOptionDlg, bool DoneOpen);
        string GetPath();
        object GetReport();
    }
}
