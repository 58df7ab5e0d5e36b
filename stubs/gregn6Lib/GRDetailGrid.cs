// Stands in for the detail grid of a Grid++Report report: it only carries the recordset.
namespace gregn6Lib
{
    public class GRDetailGrid
    {
        public GRRecordset Recordset { get; } = new GRRecordset();
    }
}
