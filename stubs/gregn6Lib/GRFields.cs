// Stands in for the field collection of a Grid++Report recordset.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace gregn6Lib
{
    public class GRFields : IEnumerable
    {
        private List<GRField> list = new List<GRField>();

        public int Count { get { return list.Count; } }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        internal void Load(IEnumerable<string> names)
        {
            list = names.Select(s => new GRField(s)).ToList();
        }

        internal GRField Item(string name)
        {
            return list.First(f => string.Compare(f.Name, name, true) == 0);
        }
    }
}
