// Stands in for the field object of the Grid++Report COM library: a name and the value of the record
// being appended.
namespace gregn6Lib
{
    public class GRField : IGRField
    {
        public GRField(string name)
        {
            Name = name;
        }
        public string Name { get; }
        /// <summary>The template names no separate database column, so the field name is used.</summary>
        public string RunningDBField { get { return Name; } }
        public object Value { get; set; }
        public string AsString { set { Value = value; } }
    }
}
