/*
 * Edits a date as three borderless child text boxes for year, month and day laid over a host
 * TextBox, and keeps the host's Text in step as a zero-padded yyyy/MM/dd string. Key presses and
 * focus changes in the fields set the DateHasChange flag. The next field TextChanged then builds
 * the host Text from the fields, and the host's own TextChanged handler splits Text back into the
 * fields only while that flag is clear. Focus that reaches the host passes to the day field, and
 * typing advances from day to month to year. Validation checks the fields as a solar or Gregorian
 * date and, when CheckPeriodValidation is set, against a period range from CMP.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;

namespace Components
{
    public class obneniaDateTextboxNew : TextBox
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Public, so callers can reach the parts directly; text set on them still runs
        /// tbYear_TextChanged, which copies into the host only while DateHasChange is set.
        /// </summary>
        public System.Windows.Forms.TextBox tbYear;
        public System.Windows.Forms.TextBox tbMonth;
        public System.Windows.Forms.TextBox tbDay;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        string stDate = CMP.xCurrentDate;
        #region "Properties"
        /// <summary>
        /// Gets or sets date value.
        /// </summary>
        public string Date
        {
            // Builds the date from the fields on each read, padding each part through Val: fields
            // 1402, 5 and empty give 1402/05/01. It is rebuilt every time, so it can differ from
            // the host Text.
            get
            {
                return Val(tbYear.Text) + "/" + Val(tbMonth.Text) + "/" + Val(tbDay.Text);
            }
            set
            {
                try
                {
                    string dt = value ?? "";
                    // A null or empty value becomes the blank pattern, so the three fields fill
                    // with spaces of their own widths.
                    dt = dt == "" ? "    /  /  " : dt;
                    // The offsets expect yyyy/MM/dd: 1402/05/09 gives 1402, 05 and 09. A shorter
                    // string throws inside the try, so fields set before the throw take the new
                    // parts and the rest keep their old text.
                    tbYear.Text = dt.Substring(0, 4);
                    tbMonth.Text = dt.Substring(5, 2);
                    tbDay.Text = dt.Substring(8);
                }
                catch
                {
                }
                // The flag is raised while Text is written so the host TextChanged handler does
                // not split the built string back into the fields. An empty value leaves Text
                // empty rather than the padded blank pattern.
                DateHasChange = true;
                Text = string.IsNullOrEmpty(value) ? "" : Date;
                DateHasChange = false;
            }
        }

        /// <summary>
        /// Pads one part to at least two characters: empty gives 01, 5 gives 05, and 12 or 1402
        /// come back unchanged. Longer text is never cut.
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
                tbDay.BackColor = tbMonth.BackColor = label1.BackColor = label2.BackColor = value;
                // The year field keeps its own color while it is read-only.
                if (!tbYear.ReadOnly) tbYear.BackColor = value;
            }

        }

        #endregion
        #region "Event Algorithm"
        protected override void OnSizeChanged(EventArgs e)
        {
            // Widths come from the current font: four digits for the year and two for month and
            // day. The fields are then chained left to right as year, slash, month, slash, day.
            tbYear.Width = (int)tbDay.CreateGraphics().MeasureString("1888", this.Font).Width;
            tbMonth.Width = tbDay.Width = (int)tbDay.CreateGraphics().MeasureString("88", this.Font).Width;
            // The start x is half the host width less two day widths and one slash: width 120, day
            // width 16 and slash width 5 give 60 - 32 - 5 = 23.
            int w = this.Width / 2 - 2 * tbDay.Width - label1.Width;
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
            tbYear.ReadOnly = tbDay.ReadOnly = tbMonth.ReadOnly = this.ReadOnly;
            // In read-only mode the fields and slashes are hidden, so the host's own Text is what
            // shows.
            tbDay.Visible = tbYear.Visible = tbMonth.Visible = label1.Visible = label2.Visible = !this.ReadOnly;
            // If the host already has focus when it becomes editable, focus moves to the day
            // field, because the fields now cover the host's text.
            if (!this.ReadOnly && this.Focused) tbDay.Select();
            // The host is a tab stop only while read-only; while editable, Tab lands on the child
            // fields instead.
            this.TabStop = this.ReadOnly;
            label1.BackColor = label2.BackColor = BackColor;
            this.TextAlign = HorizontalAlignment.Center;
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            // Replaces the first data binding with a formatting-enabled binding of the host Text
            // to the same source and field; Clear also drops any other bindings. Bound values then
            // reach the fields through the host TextChanged handler.
            if (this.DataBindings.Count > 0)
            {
                var source = this.DataBindings[0].DataSource;
                var _bindingField = this.DataBindings[0].BindingMemberInfo.BindingField;
                this.DataBindings.Clear();

                System.Windows.Forms.Binding b = new System.Windows.Forms.Binding("Text", source, _bindingField);
                this.DataBindings.Add(b);

                b.FormattingEnabled = true;

            }

        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // Read-only controls and a blank date skip validation, so a set of empty fields passes
            // without a message.
            if (this.ReadOnly) return;
            if (tbYear.Text.Length < 4) tbYear.Text = tbYear.Text;
            if (Date == "    /  /  ") return;
            // DateValidation can also complete a short year in tbYear before the date is judged,
            // so Date can change between this line and the period check.
            e.Cancel = !DateValidation();
            if (e.Cancel) MessageBox.Show("تاریخ وارده صحیح نمی‌باشد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
            // The period check compares strings. This works because every part of Date is
            // zero-padded to a fixed width, so 1402/05/09 sorts before 1402/11/01. It runs only
            // when CheckPeriodValidation is set and the year field is editable, and its message
            // can follow the format message.
            if (CheckPeriodValidation && (Date.CompareTo(CMP.xStartPeriod) < 0 || Date.CompareTo(CMP.xEndPeriod) > 0) && !tbYear.ReadOnly)
            {
                e.Cancel = true;
                MessageBox.Show("تاریخ درج شده در محدوده دوره مالی جاری نمی‌باشد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                base.OnValidating(e);
            }
            else base.OnValidating(e);
        }
        
        /// <summary>
        /// Set when a field is edited by a key or filled from code. While it is set, the host's TextChanged
        /// handler does not split Text back into the fields, so a date composed from the fields
        /// does not loop back into them.
        /// </summary>
        private bool DateHasChange = false;
        protected override void OnValidated(EventArgs e)
        {
            // A flag still set here means a field edit has not yet been passed on. TextChanged is
            // raised once more for listeners, and the host's splitting handler skips it because
            // the flag is set.
            if (DateHasChange) base.OnTextChanged(e);
            DateHasChange = false;
            base.OnValidated(e);
        }
        #endregion
        #region  "Construct"
        public obneniaDateTextboxNew()
        {
            InitializeComponent();
            this.TextChanged += new EventHandler(obneniaDateTextboxNew_TextChanged);
            // All three fields share one set of handlers, which tell the fields apart by Name, so
            // the switch statements depend on the names given in InitializeComponent.
            tbYear.TextChanged += new EventHandler(tbYear_TextChanged);
            tbMonth.TextChanged += new EventHandler(tbYear_TextChanged);
            tbDay.TextChanged += new EventHandler(tbYear_TextChanged);
            tbYear.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbMonth.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbDay.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbYear.Enter += new EventHandler(tbYear_Enter);
            tbMonth.Enter += new EventHandler(tbYear_Enter);
            tbDay.Enter += new EventHandler(tbYear_Enter);
            tbYear.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbMonth.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbDay.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbYear.Leave += new EventHandler(tbYear_Leave);
            tbMonth.Leave += new EventHandler(tbYear_Leave);
            tbDay.Leave += new EventHandler(tbYear_Leave);
            this.Enter += new EventHandler(obneniaDateTextboxNew_Enter);
            this.GotFocus += new EventHandler(obneniaDateTextboxNew_GotFocus);
            this.ForeColor = Color.White;
            if (this.DesignMode) return;
            this.Tag = 9999;
            tbMonth.Tag = tbYear.Tag = tbDay.Tag = 9999;
        }

        void tbYear_MouseClick(object sender, MouseEventArgs e)
        {
            // A click that selects nothing selects the whole field, so the next digit replaces the
            // part.
            if ((sender as TextBox).SelectedText == "") (sender as TextBox).SelectAll();
        }

        void obneniaDateTextboxNew_GotFocus(object sender, EventArgs e)
        {
            // Focus passes to the day field, which is first in tab order (TabIndex 0), unless the
            // control is read-only, when the host keeps focus to show its Text.
            if (!this.ReadOnly)
                tbDay.Select();
        }

        void obneniaDateTextboxNew_Enter(object sender, EventArgs e)
        {
            if (!this.ReadOnly)
                tbDay.Select();
        }

        private void obneniaDateTextboxNew_TextChanged(object sender, EventArgs e)
        {
            // Skipped while a field edit or the Date setter is writing Text, so the built text
            // does not loop back into the fields.
            if (DateHasChange) return;
            var dt = Text??"";
            // These are the Date setter's offsets but without a try, so non-empty Text must be at
            // least eight characters long for the Substring calls.
            dt = dt == "" ? "    /  /  " : dt;
            tbYear.Text = dt.Substring(0, 4);
            tbMonth.Text = dt.Substring(5, 2);
            tbDay.Text = dt.Substring(8);
        }

        

        void tbYear_TextChanged(object sender, EventArgs e)
        {
            // While the flag is set, an edited field rewrites the host Text from the padded parts
            // and then clears the flag. The flag is still set during that write, so the host
            // handler does not split the text back.
            if (DateHasChange) { Text = Val(tbYear.Text) + "/" + Val(tbMonth.Text) + "/" + Val(tbDay.Text); DateHasChange = false; }
            if (!IsFocused) return;
            // TryParse sets its out value to 0 on failure, so blank or space-filled fields count
            // as 0 despite these initial values.
            int d = 1, m = 1, y = 1;
            int.TryParse(tbDay.Text, out d);
            int.TryParse(tbMonth.Text, out m);
            int.TryParse(tbYear.Text, out y);
            switch ((sender as TextBox).Name)
            {
                case "tbDay":
                    // A two-character day, or a single digit above 3 such as 4, cannot grow into a
                    // valid day, so focus moves to the month; 3 waits for a second digit.
                    if (tbDay.Text.Length == 2 || d > 3)
                        if (tbDay.Focused) tbMonth.Select();
                    break;
                case "tbMonth":
                    // The month moves on to the year at two characters or at a single digit from 2
                    // to 9. A 1 waits because 10 to 12 may follow, and 13 or more never moves.
                    if (m < 13 && (tbMonth.Text.Length == 2 || m > 1))
                        if (tbMonth.Focused) tbYear.Select();
                    break;
                case "tbYear":
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary>
        /// Tab order runs day, month, year (TabIndex 0, 1, 2), while the fields sit year, month,
        /// day from left to right; OnSizeChanged replaces these Location values.
        /// </summary>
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
            this.tbYear.Size = new System.Drawing.Size(15, 17);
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
            this.ForeColor = System.Drawing.SystemColors.Window;
            this.Name = "DateTextbox";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TextAlign = HorizontalAlignment.Center;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void tbYear_KeyPress(object sender, KeyEventArgs e)
        {
            // Raises the host's KeyDown for every key pressed in a field, before the key is
            // filtered.
            base.OnKeyDown(e);
            // Key combinations with Control, Shift or Alt pass through unfiltered and do not mark
            // an edit.
            if (e.Control || e.Shift || e.Alt) return;
            // Only main-row digits (48–57), keypad digits (96–105), Backspace, Enter, Left, Right
            // and Delete reach the field; all other keys are suppressed.
            if ((e.KeyValue < 48 || e.KeyValue > 57) && (e.KeyValue < 96 || e.KeyValue > 105) && e.KeyValue != 8 && e.KeyCode != Keys.Return && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Delete)
            {
                e.SuppressKeyPress = true;
            }
            // Digits, Backspace and Delete mark an edit, so the field's next TextChanged copies
            // the parts into the host Text.
            if ((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105)) DateHasChange = true;           

            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) DateHasChange = true;
            // The fields run year, month, day from left to right, so
            // Right moves toward the day field.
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
        }

        private void tbYear_Enter(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        private void tbYear_Leave(object sender, EventArgs e)
        {
            var l = sender as TextBox;
            // A field left with fewer than two characters is rewritten below, and the flag lets
            // that rewrite reach the host Text.
            if (l.Text.Length < 2) DateHasChange = true;
            // An empty field takes its part of CMP.xCurrentDate at the yyyy/MM/dd offsets, and a
            // single character is padded, so 5 becomes 05. The year is padded this way too, to two
            // characters.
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
            // host Text.
            toolTip1.SetToolTip(label1, this.Text);
        }

        public bool IsFocused
        {
            // True while any of the three fields has focus; focus on the host itself does not
            // count.
            get { return tbDay.Focused | tbYear.Focused | tbMonth.Focused; }
        }

        /// <summary>
        /// Parses the three fields, with blank or non-numeric text counting as 0, then checks that
        /// the month is 1–12 and the day fits that month in the calendar chosen by
        /// CMP.IsGregorianDate.
        /// </summary>
        public bool DateValidation()
        {
            int d = 1, m = 1, y = 1;
            bool valDay = false, valMonth = false;
            int.TryParse(tbMonth.Text, out m);
            int.TryParse(tbDay.Text, out d);
            int.TryParse(tbYear.Text, out y);
            // A year shorter than four characters is completed with leading digits of the current
            // date. With a current year of 1402, "5" becomes "1405", "402" becomes "1402" and an
            // empty year becomes "1400".
            if (tbYear.Text.Length < 4) { DateHasChange = true; tbYear.Text = CMP.xCurrentDate.Substring(0, 4 - y.ToString("00").Length) + y.ToString("00"); }
            // y still holds the value parsed before the year completion, so blank fields pass here
            // as an empty date.
            if (m + d + y == 0) return true;
            else
            {
                if (m > 0 && m < 13) valMonth = true;
                // Solar calendar: months 1–6 accept days 1–31, and months 7–12 accept days 1–30.
                if (!CMP.IsGregorianDate)
                {
                    if (m > 0 && m < 7)
                        if (d > 0 && d < 32) valDay = true;

                    if (m > 6 && m < 13)
                        if (d > 0 && d < 31) valDay = true;
                }
                else
                {
                    // DateTime.IsLeapYear throws for years below 1, so a zero year counts as not
                    // leap. A four-character field keeps y at most 9999. With year 2024 February
                    // accepts day 29; with 2023 only days up to 28.
                    bool leapYear = y > 0 && DateTime.IsLeapYear(y);
                    if (m > 0 && (new int[] { 1, 3, 5, 7, 8, 10, 12 }).Any(x => x == m))
                    {
                        if (d > 0 && d < 32) valDay = true;
                    }
                    else if (m == 2 && d > 0 && d < (leapYear ? 30 : 29)) valDay = true;
                    else if ((new int[] { 4, 6, 9, 11 }).Any(x => x == m) && d > 0 && d < 31) valDay = true;
                }
                return valDay && valMonth;
            }
        }

        /// <summary>
        /// Opt-in check of the date against CMP.xStartPeriod and CMP.xEndPeriod during validation;
        /// false by default.
        /// </summary>
        public bool CheckPeriodValidation { get; set; }
    }
}
