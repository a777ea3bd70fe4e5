using System.Windows.Forms;

namespace DatabaseSynchronizer
{
    /// <summary>
    /// The program's message boxes.
    /// </summary>
    public static class Msg
    {
        private const string Caption = "پیام";

        public static DialogResult Alert(string text)
        {
            return MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult Ask(string text)
        {
            return MessageBox.Show(text, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult Info(string text)
        {
            return MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
