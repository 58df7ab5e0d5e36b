// Stands in for gregn6Lib.IGridppReport, the report interface of the Grid++Report COM library.
namespace gregn6Lib
{
    public interface IGridppReport
    {
        GRDetailGrid DetailGrid { get; }
        bool Register(string key);
    }
}
