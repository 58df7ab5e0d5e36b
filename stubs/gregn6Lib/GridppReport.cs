// Stands in for gregn6Lib.GridppReport, the report object of the Grid++Report COM library. No renderer:
// the template is a text file (first line the title, then one field name a line); Print and PrintPreview
// write the report's records as plain text to the console, ExportDirect writes them to the file.
// Register always refuses: the licence check stays in force.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace gregn6Lib
{
    public class GridppReport : IGridppReport
    {
        public GRDetailGrid DetailGrid { get; } = new GRDetailGrid();
        public string Title { get; private set; }
        /// <summary>Raised when the report is run, to fill its records.</summary>
        public event Action FetchRecord;

        public bool Register(string key)
        {
            return false;
        }

        public void LoadFromFile(string path)
        {
            string[] lines = File.ReadAllLines(path, Encoding.UTF8).Where(s => s.Trim() != "").ToArray();
            Title = lines[0].Trim();
            DetailGrid.Recordset.Fields.Load(lines.Skip(1).Select(s => s.Trim()));
        }

        public IGRField FieldByName(string name)
        {
            return DetailGrid.Recordset.Fields.Item(name);
        }

        public void Print(bool showPrintDialog)
        {
            Console.Write(Run());
        }

        public void PrintPreview(bool showModal)
        {
            Console.Write(Run());
        }

        public void ExportDirect(GRExportType type, string fileName, bool showOptionDlg, bool doneOpen)
        {
            File.WriteAllText(fileName, Run(), Encoding.UTF8);
        }

        /// <summary>Fetches the records (when a handler is hooked) and gives the title, the field names and
        /// one line a record, tab-separated.</summary>
        private string Run()
        {
            GRRecordset rs = DetailGrid.Recordset;
            if (FetchRecord != null)
            {
                rs.Records.Clear();
                FetchRecord();
            }
            StringBuilder sb = new StringBuilder(Title + "\n");
            sb.Append(string.Join("\t", rs.Fields.Cast<IGRField>().Select(f => f.Name)) + "\n");
            foreach (object[] r in rs.Records)
                sb.Append(string.Join("\t", r.Select(v => Convert.ToString(v))) + "\n");
            return sb.ToString();
        }
    }
}
