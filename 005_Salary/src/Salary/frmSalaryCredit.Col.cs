/*
 * Nested class holding a name, a display text and a selection flag, set by the constructor and
 * writable afterwards through public setters.
 */
using Lib;

namespace Salary {
    public partial class frmSalaryCredit : frmBase {
        public class Col {
            public Col(string name, string text, bool isSelected) { xName = name; xText = text; xIsSelected = isSelected; }
            public string xName { get; set; }
            public string xText { get; set; }
            public bool xIsSelected { get; set; }
        }
    }
}
