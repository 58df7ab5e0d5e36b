// Stands in for gregn6Lib.GRExportType, the export kinds of the Grid++Report COM library; the stand-in
// exports only plain text and src/ names no kind.
namespace gregn6Lib
{
    public enum GRExportType
    {
    }
}
