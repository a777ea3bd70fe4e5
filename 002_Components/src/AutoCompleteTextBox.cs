using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Text box that lists, under itself, the values of Table[DisplayMember] containing the typed
    /// text. Down enters the list; Enter or a click puts the chosen value in the box.
    /// </summary>
    public class AutoCompleteTextBox : TextBox
    {
        public ListBox sugBox;
        private bool picking = false;

        public AutoCompleteTextBox()
        {
            sugBox = new ListBox();
            sugBox.Visible = false;
            sugBox.IntegralHeight = true;
            sugBox.TabStop = false;
            sugBox.Click += new EventHandler(sugBox_Click);
            sugBox.KeyDown += new KeyEventHandler(sugBox_KeyDown);
        }

        public DataTable Table { get; set; }
        public string DisplayMember { get; set; }

        /// <summary>
        /// Values of DisplayMember that contain the text, in table order, at most MaxItems.
        /// </summary>
        public string[] Suggestions(string text)
        {
            if (Table == null || string.IsNullOrEmpty(DisplayMember) || !Table.Columns.Contains(DisplayMember) || text == "")
                return new string[0];
            return Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
                .Select(r => r[DisplayMember].ToString())
                .Where(v => v.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                .Distinct().Take(MaxItems).ToArray();
        }

        public int MaxItems = 10;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (picking || !Focused) return;
            string[] items = Suggestions(Text);
            if (items.Length == 0) { sugBox.Hide(); return; }
            Form f = FindForm();
            if (f == null) return;
            sugBox.Items.Clear();
            sugBox.Items.AddRange(items);
            sugBox.Font = Font;
            sugBox.RightToLeft = RightToLeft;
            if (sugBox.Parent != f) f.Controls.Add(sugBox);
            Point p = f.PointToClient(Parent.PointToScreen(new Point(Left, Bottom)));
            sugBox.SetBounds(p.X, p.Y, Math.Max(Width, 120), sugBox.ItemHeight * Math.Min(items.Length, 8) + 4);
            sugBox.Show();
            sugBox.BringToFront();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Down && sugBox.Visible && sugBox.Items.Count > 0)
            {
                sugBox.SelectedIndex = 0;
                sugBox.Focus();
                e.Handled = true;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (!sugBox.Focused) sugBox.Hide();
        }

        private void sugBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { Pick(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { sugBox.Hide(); Focus(); e.Handled = true; }
        }

        private void sugBox_Click(object sender, EventArgs e)
        {
            Pick();
        }

        private void Pick()
        {
            if (sugBox.SelectedItem == null) return;
            picking = true;
            Text = sugBox.SelectedItem.ToString();
            picking = false;
            sugBox.Hide();
            Focus();
            SelectionStart = TextLength;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) sugBox.Dispose();
            base.Dispose(disposing);
        }
    }
}
