#region Using External Namespace

using System;
using System.Data;
using gregn6Lib;
using System.Collections.Generic;
using System.Collections;

#endregion


namespace BLL
{
    /// <summary>
    ///该类提供生成报表的方法
    /// </summary>
    [Serializable]
    public class ReportBase : IReport
    {
        /// <summary>
        ///提供报表对象
        /// </summary>
        private GridppReport GRReport = new GridppReport();
        private IDataReader Dr;

        private DataTable Dt;

        private Hashtable t = new Hashtable();//赋值全局参数值

        /// <summary>
        ///存储子报表列表
        /// </summary>
        private IList<subRpt> subRptList = null;


        /// <summary>
        ///当前子报表
        /// </summary>
        private subRpt _subRpt = null;

        /// <summary>
        ///当前子报表指针
        /// </summary>
        private int subRptIndex = 0;
        /// <summary>
        ///加载报表方法(得到主报表对象)
        /// </summary>
        /// <param name="Report">报表对象</param>
        /// <param name="FileName">报表文件名</param>
        public void MainReport(GridppReport Report, string FileName)
        {

            //报表路径名称 
            subRptList = new List<subRpt>();
            subRptIndex = 0;
            this.GRReport = Report;
            // The template path is the application base folder plus "report\" plus the name plus
            // ".grf". For example, "Sales" loads "<base>report\Sales.grf". The base folder
            // normally ends in a backslash, so none is added here.
            this.GRReport.LoadFromFile(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"report\" + FileName + ".grf");
        }
        /// <summary>
        /// 向子窗体添加参数值
        /// </summary>
        public void rpt_BeforePostRecord()
        {
            // Uses the sub-report last set by rpt_FetchRecord, so this only works after at least
            // one fetch. Before that, _subRpt is null and this line throws.
            if (_subRpt.t != null)
            {
                foreach (DictionaryEntry Entry in _subRpt.t)
                {
                    // Every value is written as a string, and each key must name a field in the
                    // sub-report. The values are not converted to the field types.
                    _subRpt.Report.FieldByName(Entry.Key.ToString()).AsString = Entry.Value.ToString();
                }
            }
        }
        /// <summary>
        /// 子报表赋值方法
        /// </summary>
        public void rpt_FetchRecord()
        {
            //将dataset或dataTable一行数据填入报表
            _subRpt = subRptList[subRptIndex];
            Utility.FillRecordToReport(_subRpt.Report, _subRpt.Dr);
            // Each call advances the index, so sub-reports are filled in the order they were added
            // to the list. Loading, printing, previewing and exporting start again from the first.
            subRptIndex++;//进行下一个子窗体赋值
        }

        /// <summary>
        /// 向报表中赋值方法
        /// </summary>
        public void BeforePostRecord()
        {
            if (t != null)
            {
                foreach (DictionaryEntry Entry in t)
                {
                    // Global parameters override the fetched values as text, and each key must be
                    // a field name in the main report.
                    this.GRReport.FieldByName(Entry.Key.ToString()).AsString = Entry.Value.ToString();
                }
            }
        }

        /// <summary>
        /// 向报表中赋值方法
        /// </summary>
        public void FetchRecord()
        {
            //将dataset或dataTable一行数据填入报表
            Utility.FillRecordToReport(GRReport, Dr);
        }
        /// <summary>
        /// 向报表中赋值方法
        /// </summary>
        public void FetchRecordDataTable()
        {
            //将dataset或dataTable一行数据填入报表
            Utility.FillRecordToReport(GRReport, Dt);

        }

        /// <summary>
        /// 打印报表方法
        /// </summary>
        /// <param name="ShowPrintDialg">打印报表方法参数</param>
        public void Print(bool ShowPrintDialg)
        {
            subRptIndex = 0;
            this.GRReport.Print(ShowPrintDialg);
        }
        /// <summary>
        /// 打印预览方法
        /// </summary>
        /// <param name="ShowModal">预览方法参数</param>
        public void PrintPreview(bool ShowModal)
        {
            subRptIndex = 0;
            this.GRReport.PrintPreview(ShowModal);
        }
        /// <summary>
        /// 导出报表方法
        /// </summary>
        /// <param name="type">报表类型</param>
        public void Export(GRExportType type, bool ShowOptionDlg, bool DoneOpen)
        {
            // The report title doubles as the export file name.
            subRptIndex = 0;
            this.GRReport.ExportDirect(type, this.GRReport.Title, ShowOptionDlg, DoneOpen);
        }

        public string GetPath()
        {
            // This path is built from the current directory, not the application base, so it only
            // matches the exported file when the export lands in the current directory. The ".xls"
            // extension is fixed whatever type was exported.
            return System.Environment.CurrentDirectory + "\\" + this.GRReport.Title + ".xls";
        }

        /// <summary>
        ///获取报表方法
        /// </summary>
        public object GetReport()
        {
            return GRReport;
        }
        /// <summary>
        ///子报表类
        /// </summary>
        public class subRpt
        {
            public subRpt(GridppReport Report, IDataReader Dr, Hashtable t)
            {
                this.Report = Report;
                this.Dr = Dr;
                this.t = t;
            }
            private GridppReport report;

            public GridppReport Report
            {
                get { return report; }
                set { report = value; }
            }
            private IDataReader dr;

            public IDataReader Dr
            {
                get { return dr; }
                set { dr = value; }
            }
            private Hashtable t1;

            public Hashtable t
            {
                get { return t1; }
                set { t1 = value; }
            }
        }
    }

}
