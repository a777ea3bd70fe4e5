using System;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>Persian message boxes, right to left.</summary>
    public static class MsgLib
    {
        /// <summary>Shows a message; tests replace it to answer without a window.</summary>
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Show = (text, caption, buttons, icon) =>
            MessageBox.Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

        public static DialogResult Question(string text) { return Show(text, "سؤال", MessageBoxButtons.YesNo, MessageBoxIcon.Question); }

        public static void Alarm(string text) { Show(text, "هشدار", MessageBoxButtons.OK, MessageBoxIcon.Warning); }

        public static void Note(string text) { Show(text, "پیام", MessageBoxButtons.OK, MessageBoxIcon.Information); }
    }
}
