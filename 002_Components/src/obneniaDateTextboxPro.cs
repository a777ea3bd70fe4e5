/*
 * Edits a date as three child text boxes for year, month and day laid over a host TextBox, and
 * overrides Text so that it reads and writes the fields as a zero-padded yyyy/MM/dd string. Text
 * and Date both build the value from the fields on read and split it into them on write, and data
 * binding is redirected to Date. Focus that reaches the host moves to the day field, and the first
 * such focus moves the tab stops from the host to the fields. Typing advances from day to month to
 * year, and validation checks the parts as a solar or Gregorian date.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Components
{
    [DefaultEvent("ValueChanged")]
    [DefaultBindingProperty("Date")]
    public class obneniaDateTextboxPro : TextBox
    {
        #region "Summary"
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbYear;
        public System.Windows.Forms.TextBox tbMonth;
        public System.Windows.Forms.TextBox tbDay;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        string stDate = CMP.xCurrentDate;
        #endregion
        #region "Properties"
        /// <summary>
        /// Gets or sets the current text in the TextBox. This property is the combination of year, month and day.
        /// </summary>
        public override string Text
        {
            // Both directions go through Date, so Text reflects the fields and not the host's own
            // stored text.
            get
            {
                return this.Date;
            }
            set
            {
                this.Date = value;
            }
        }

        /// <summary>
        /// Gets or sets date value.
        /// </summary>
        [Bindable(true)]
        [Category("obnenia")]
        [DefaultValue("1301/01/01")]
        public string Date
        {
            get
            {
                // Each part is padded through Val on every read. No year completion runs here, so
                // a year field padded to 05 on Leave gives a date starting 05/.
                return Val(tbYear.Text) + "/" + Val(tbMonth.Text) + "/" + Val(tbDay.Text);
            }
            set
            {
                try
                {
                    string dt = value ?? "";
                    // A null or empty value fills the fields with spaces. Other values are cut at
                    // the yyyy/MM/dd offsets; a shorter string throws and the exception is
                    // swallowed, so the fields not yet reached keep their old text.
                    dt = dt == "" ? "    /  /  " : dt;
                    tbYear.Text = dt.Substring(0, 4);
                    tbMonth.Text = dt.Substring(5, 2);
                    tbDay.Text = dt.Substring(8);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Empty gives 01 and a single character gets a leading zero; longer parts come back as
        /// they are.
        /// </summary>
        public string Val(string day)
        {
            switch (day.Length)
            {
                case 0:
                    return "01";
                case 1:
                    return "0" + day;
            }
            return day;
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                if (tbYear == null) return; // Mono's TextBox constructor sets BackColor before the fields exist
                // All three fields and both slashes follow the host color.
                tbDay.BackColor = tbMonth.BackColor = tbYear.BackColor = label1.BackColor = label2.BackColor = value;
            }

        }

        #endregion
        #region "Event Algorithm"
        protected override void OnSizeChanged(EventArgs e)
        {
            // Fields are sized from the current font and chained year, slash, month, slash, day.
            // The start x is half the width less 2.1 day widths, so width 120 and day width 16
            // give 60 - 33 = 27.
            tbMonth.Width = tbDay.Width = (int)tbDay.CreateGraphics().MeasureString("88", this.Font).Width;
            tbYear.Width = (int)tbYear.CreateGraphics().MeasureString("1388", this.Font).Width;
            int w = this.Width / 2 - (int)(tbDay.Width * 2.1);
            tbYear.Left = w;
            label2.Left = tbYear.Right;
            tbMonth.Left = label2.Right;
            label1.Left = tbMonth.Right;
            tbDay.Left = label1.Right;
            base.OnSizeChanged(e);
        }
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            tbDay.ReadOnly = tbMonth.ReadOnly = tbYear.ReadOnly = this.ReadOnly;
            label1.BackColor = label2.BackColor = BackColor;
            // Setting ForeColor to BackColor makes the host's own text invisible against its
            // background; the fields stay visible and only change their ReadOnly setting.
            this.ForeColor = BackColor;
            this.TextAlign = HorizontalAlignment.Center;
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            // Replaces the first binding with a binding on Date for the same source and field,
            // matching DefaultBindingProperty; Clear also drops any other bindings.
            if (this.DataBindings.Count > 0)
            {
                var source = this.DataBindings[0].DataSource;
                var _bindingField = this.DataBindings[0].BindingMemberInfo.BindingField;
                this.DataBindings.Clear();

                System.Windows.Forms.Binding b = new System.Windows.Forms.Binding("Date", source, _bindingField);
                this.DataBindings.Add(b);

                b.FormattingEnabled = true;

            }

        }

        #endregion
        #region  "Construct"
        public obneniaDateTextboxPro()
        {
            InitializeComponent();
            // TabStopChanged copies the host's tab stop to the fields, and DateTextbox_GotFocus
            // depends on this when it hands the tab stop over.
            this.TabStopChanged += new EventHandler(obneniaDateTextboxPro_TabStopChanged);
            tbYear.TextChanged += new EventHandler(tbYear_TextChanged);
            tbMonth.TextChanged += new EventHandler(tbYear_TextChanged);
            tbDay.TextChanged += new EventHandler(tbYear_TextChanged);
            tbYear.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbMonth.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbDay.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbYear.Enter += new EventHandler(tbYear_Enter);
            tbMonth.Enter += new EventHandler(tbYear_Enter);
            tbDay.Enter += new EventHandler(tbYear_Enter);
            tbYear.Leave += new EventHandler(tbYear_Leave);
            tbMonth.Leave += new EventHandler(tbYear_Leave);
            tbDay.Leave += new EventHandler(tbYear_Leave);
            this.KeyDown+=new KeyEventHandler(DateTextbox_KeyPress);
            this.GotFocus += new EventHandler(DateTextbox_GotFocus);
            this.ForeColor = Color.White;
            if (this.DesignMode) return;
            this.Tag = 9999;
            tbMonth.Tag = tbYear.Tag = tbDay.Tag = 9999;
        }


        void tbYear_TextChanged(object sender, EventArgs e)
        {
            // Focused is the override below, true only while a field has focus, so text set from
            // code while focus is elsewhere does not move focus.
            if (!Focused) return;
            switch ((sender as TextBox).Name)
            {
                case "tbDay":
                    // Day moves on to month, and month to year, once two characters are typed; the
                    // year field does not advance.
                    if (tbDay.Text.Length == 2)
                        if (tbDay.Focused) tbMonth.Select();
                    break;
                case "tbMonth":
                    if (tbMonth.Text.Length == 2)
                        if (tbMonth.Focused) tbYear.Select();
                    break;
                case "tbYear":

                    break;
            }
        }
        #endregion
        void obneniaDateTextboxPro_TabStopChanged(object sender, EventArgs e)
        {
            tbDay.TabStop = tbMonth.TabStop = tbYear.TabStop = this.TabStop;
        }

        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbYear = new System.Windows.Forms.TextBox();
            this.tbMonth = new System.Windows.Forms.TextBox();
            this.tbDay = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // tbYear
            // 
            this.tbYear.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbYear.Location = new System.Drawing.Point(7, 2);
            this.tbYear.MaxLength = 4;
            this.tbYear.Name = "tbYear";
            this.tbYear.Size = new System.Drawing.Size(15, 28);
            this.tbYear.TabIndex = 2;
            this.tbYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMonth
            // 
            this.tbMonth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMonth.Location = new System.Drawing.Point(39, 2);
            this.tbMonth.MaxLength = 2;
            this.tbMonth.Name = "tbMonth";
            this.tbMonth.Size = new System.Drawing.Size(15, 17);
            this.tbMonth.TabIndex = 1;
            this.tbMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbDay
            // 
            this.tbDay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDay.Location = new System.Drawing.Point(71, 2);
            this.tbDay.MaxLength = 2;
            this.tbDay.Name = "tbDay";
            this.tbDay.Size = new System.Drawing.Size(15, 17);
            this.tbDay.TabIndex = 0;
            this.tbDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Window;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.label1.Location = new System.Drawing.Point(63, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(5, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "/";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.MouseHover += new System.EventHandler(this.label1_MouseHover);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Window;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.label2.Location = new System.Drawing.Point(31, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(5, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "/";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.MouseHover += new System.EventHandler(this.label1_MouseHover);
            // 
            // DateTextbox
            // 
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbDay);
            this.Controls.Add(this.tbMonth);
            this.Controls.Add(this.tbYear);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.ForeColor = System.Drawing.SystemColors.Window;
            this.Name = "DateTextbox";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TextAlign = HorizontalAlignment.Center;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void tbYear_KeyPress(object sender, KeyEventArgs e)
        {
            // Raises the host KeyDown for listeners before the key is filtered.
            base.OnKeyDown(e);
            if (e.Control || e.Shift || e.Alt) return;
            // Allows main-row and keypad digits, Backspace, Enter, Left and Right. Delete is not
            // listed, so it is suppressed along with all other keys.
            if ((e.KeyValue < 48 || e.KeyValue > 57) && (e.KeyValue < 96 || e.KeyValue > 105) && e.KeyValue != 8 && e.KeyCode != Keys.Return && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
            {
                e.SuppressKeyPress = true;
            }
            
            if (e.KeyCode == Keys.Right)
            {
                switch ((sender as TextBox).Name)
                {
                    case "tbMonth":
                        tbDay.Select();
                        break;
                    case "tbYear":
                        tbMonth.Select();
                        break;
                }
            }
            if (e.KeyCode == Keys.Left)
            {
                switch ((sender as TextBox).Name)
                {
                    case "tbDay":
                        tbMonth.Select();
                        break;
                    case "tbMonth":
                        tbYear.Select();
                        break;
                }
            }
            // KeyDown runs before Backspace removes a character, so this fires only on a field
            // that is already empty. An empty month becomes 01 and focus steps right to the day.
            // An empty year becomes 1301, the year of Date's default value, and focus steps to the
            // month.
            if (e.KeyCode == Keys.Back)
            {
                switch ((sender as TextBox).Name)
                {
                    case "tbMonth":
                        if (tbMonth.Text.Length == 0)
                        {
                            tbMonth.Text = "01";
                            tbDay.Select();
                        }
                        break;
                    case "tbYear":
                        if (tbYear.Text.Length == 0)
                        {
                            tbYear.Text = "1301";
                            tbMonth.Select();
                        }
                        break;
                }
            }
        }

        private void tbYear_Enter(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        private void tbYear_Leave(object sender, EventArgs e)
        {
            var l = sender as TextBox;
            // An empty field takes its part of CMP.xCurrentDate at the yyyy/MM/dd offsets, and a
            // single character gets a leading zero, so 7 becomes 07. The year is padded this way
            // too, to two characters.
            switch (l.Text.Length)
            {
                case 0:
                    switch ((sender as TextBox).Name)
                    {
                        case "tbDay":
                            if (tbDay.Text.Length == 0)
                                tbDay.Text = CMP.xCurrentDate.Substring(8);
                            break;
                        case "tbMonth":
                            if (tbMonth.Text.Length == 0)
                                tbMonth.Text = CMP.xCurrentDate.Substring(5, 2);
                            break;
                        case "tbYear":
                            if (tbYear.Text.Length == 0)
                                tbYear.Text = CMP.xCurrentDate.Substring(0, 4);
                            break;
                    }
                        break;
                case 1:
                        l.Text = "0" + l.Text;
                        break;
            }
        }

        private void label1_MouseHover(object sender, EventArgs e)
        {
            // Both slashes share this handler; each hover sets label1's tooltip to the current
            // Date.
            toolTip1.SetToolTip(label1, this.Date);
        }

        private void DateTextbox_KeyPress(object sender, KeyEventArgs e)
        {
        }
        private void DateTextbox_GotFocus(object sender, EventArgs e)
        {
            // The first focus with TabStop set hands the tab stop to the fields. Clearing TabStop
            // raises TabStopChanged, which copies false into the fields, so setting them to true
            // must come after that line.
            if (this.TabStop)
            {
                this.TabStop = false;
                tbDay.TabStop = tbMonth.TabStop = tbYear.TabStop = true;
            }
            // Focus always moves on to the day field, read-only or not.
            tbDay.Select();
        }
        public override bool Focused
        {
            // Counts focus on the fields only; tbYear_TextChanged uses this to tell typing apart
            // from code.
            get { return tbDay.Focused | tbYear.Focused | tbMonth.Focused; }
        }
        private bool DateValidation()
        {
            // Blank or non-numeric fields parse to 0, and a date with all three parts zero counts
            // as valid, so an empty box passes.
            int d = 1, m = 1, y = 1;
            bool valDay = false, valMonth = false;
            int.TryParse(tbMonth.Text, out m);
            int.TryParse(tbDay.Text, out d);
            int.TryParse(tbYear.Text, out y);
            if (m + d + y == 0) return true;
            else
            {
                if (m > 0 && m < 13) valMonth = true;
                if (!CMP.IsGregorianDate)
                {
                    // Solar calendar: months 1–6 accept days 1–31, and months 7–12 accept days
                    // 1–30. Gregorian February accepts days 1–28, or 1–29 in a leap year.
                    if (m > 0 && m < 7)
                        if (d > 0 && d < 32) valDay = true;

                    if (m > 6 && m < 13)
                        if (d > 0 && d < 31) valDay = true;
                }
                else
                {
                    // Gregorian: 31-day months accept days 1–31 and 30-day months accept days
                    // 1–30, and any other month number leaves valDay false. The y > 0 test below
                    // keeps a blank year away from DateTime.IsLeapYear, which throws for years
                    // below 1.
                    if (m > 0 && (new int[] { 1, 3, 5, 7, 8, 10, 12 }).Any(x => x == m))
                    {
                        if (d > 0 && d < 32) valDay = true;
                    }
                    else if (m == 2 && d > 0 && d < ((y > 0 && DateTime.IsLeapYear(y)) ? 30 : 29)) valDay = true;
                    else if ((new int[] { 4, 6, 9, 11 }).Any(x => x == m) && d > 0 && d < 31) valDay = true;
                }
                return valDay && valMonth;
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {

            // Runs on every validation, read-only or not, and cancels with a message when
            // DateValidation fails; no period check or year completion happens here.
            e.Cancel = !DateValidation();
            if (e.Cancel) MessageBox.Show("تاریخ وارده صحیح نمی‌باشد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);

            base.OnValidating(e);
        }


    }

}
