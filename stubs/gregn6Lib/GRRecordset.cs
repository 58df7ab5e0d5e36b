// Stands in for the recordset of a Grid++Report detail grid: the template's fields and, in memory, the
// records appended to it.
using System.Collections.Generic;
using System.Linq;

namespace gregn6Lib
{
    public class GRRecordset
    {
        public GRFields Fields { get; } = new GRFields();
        /// <summary>The posted records, one value a field in the fields' order.</summary>
        internal List<object[]> Records = new List<object[]>();

        public void Append()
        {
            foreach (GRField f in Fields)
                f.Value = null;
        }

        public void Post()
        {
            Records.Add(Fields.Cast<GRField>().Select(f => f.Value).ToArray());
        }
    }
}
