// Stands in for gregn6Lib.IGRField, a field of a Grid++Report recordset.
namespace gregn6Lib
{
    public interface IGRField
    {
        string Name { get; }
        string RunningDBField { get; }
        object Value { set; }
        string AsString { set; }
    }
}
