// Stand-in for FastReport (a report renderer can't be had here): the report's parameters and print settings.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FastReport
{
    /// <summary>A parameter the report file declares (or the code sets).</summary>
    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : IEnumerable<Parameter>
    {
        readonly List<Parameter> list = new List<Parameter>();

        /// <summary>The parameter of that name (case as written), or null when the report has none.</summary>
        public Parameter FindByName(string name) { return list.FirstOrDefault(p => p.Name == name); }

        internal void Add(Parameter p) { list.Add(p); }
        internal void Clear() { list.Clear(); }
        public IEnumerator<Parameter> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class PrintSettings
    {
        /// <summary>The printer's name; empty for the default printer.</summary>
        public string Printer { get; set; } = "";
        public int Copies { get; set; } = 1;
    }
}
