/*
 * Date entry box that edits a date through three borderless inner boxes for year, month and day,
 * separated by two slash labels. Keystrokes in the inner boxes are filtered to digits and
 * navigation keys. Typing advances focus from day to month to year once a field cannot take more
 * digits. Leaving a field pads it or fills it from CMP.xCurrentDate, and Validating expands a
 * short year and checks the day against the month, holding focus on a bad date. The Date property
 * joins and splits the year/month/day string, Text and data bindings are redirected to it, and
 * TextChanged fires once per edit from OnValidated.
 */
using System.Linq;

namespace Components
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    public class obneniaDateTextbox : TextBox
    {
        private String stDate = CMP.xCurrentDate;
        /// <summary>
        /// Set by any inner-field edit made while the control has focus; OnValidated turns it into
        /// a single TextChanged and clears it.
        /// </summary>
        private bool DateHasChange = false;

        /// <summary>
        /// All three inner boxes share one handler per event, and each handler branches on the
        /// sender's Name where the field matters.
        /// </summary>
        public obneniaDateTextbox()
        {
            InitializeComponent();
            this.TabStopChanged += new System.EventHandler(this.obneniaDateTextbox_TabStopChanged);
            tbYear.TextChanged += new EventHandler(tbYear_TextChanged);
            tbMonth.TextChanged += new EventHandler(tbYear_TextChanged);
            tbDay.TextChanged += new EventHandler(tbYear_TextChanged);
            tbYear.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbMonth.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbDay.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbYear.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbMonth.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbDay.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbYear.Enter += new EventHandler(tbYear_Enter);
            tbMonth.Enter += new EventHandler(tbYear_Enter);
            tbDay.Enter += new EventHandler(tbYear_Enter);
            tbYear.Leave += new EventHandler(tbYear_Leave);
            tbMonth.Leave += new EventHandler(tbYear_Leave);
            tbDay.Leave += new EventHandler(tbYear_Leave);

            this.KeyDown += new KeyEventHandler(DateTextbox_KeyPress);
            this.GotFocus += new EventHandler(DateTextbox_GotFocus);

            this.ForeColor = System.Drawing.Color.White;

            if (this.DesignMode) return;
            this.Tag = 9999;
            tbDay.Tag = tbMonth.Tag = tbYear.Tag = 9999;
        }

        void tbYear_MouseClick(object sender, MouseEventArgs e)
        {
            // A click selects the whole field only when nothing is selected yet, so a selection
            // made by dragging is kept.
            if ((sender as TextBox).SelectedText == "")
                (sender as TextBox).SelectAll();
        }
        void tbYear_TextChanged(object sender, EventArgs e)
        {
            // Focused is true only while one of the inner boxes has focus, so text written from
            // code while the control is unfocused neither auto-advances nor marks a change.
            if (!Focused) return;
            int day = 1, month = 1, year = 1;
            // TryParse writes 0 on failure, so an empty or non-numeric field counts as 0, not as
            // the initial 1.
            int.TryParse(tbDay.Text, out day);
            int.TryParse(tbMonth.Text, out month);
            int.TryParse(tbYear.Text, out year);
            switch ((sender as TextBox).Name)
            {
                case "tbDay":
                    // A day above 3 cannot begin a two-digit day, so focus moves on after one
                    // digit; for example "4" jumps to month at once while "2" waits for a second
                    // digit.
                    if (tbDay.Text.Length == 2 || day > 3)
                        if (tbDay.Focused)
                            tbMonth.Select();
                    break;
                case "tbMonth":
                    // A month above 1 is complete after one digit, while "1" waits because 10 to
                    // 12 are possible; a value of 13 or more never advances.
                    if ((tbMonth.Text.Length == 2 || month > 1) && month < 13)
                        if (tbMonth.Focused)
                            tbYear.Select();
                    break;
                default: break;
            }
            DateHasChange = true;
        }

        /// <summary>
        /// Keeps the inner boxes' tab stops equal to the outer control's; DateTextbox_GotFocus
        /// depends on this firing when it clears TabStop.
        /// </summary>
        private void obneniaDateTextbox_TabStopChanged(object sender, System.EventArgs e)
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

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.TextBox tbYear;
        public System.Windows.Forms.TextBox tbMonth;
        public System.Windows.Forms.TextBox tbDay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Builds borderless, centered inner boxes (year up to 4 characters, month and day up to 2)
        /// with TabIndex order day 0, month 1, year 2; the fixed Locations and Sizes set here are
        /// replaced by OnSizeChanged.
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
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        /// <summary>
        /// Handles KeyDown for every inner box. base.OnKeyDown raises this control's own KeyDown
        /// with the inner box's arguments, so outside subscribers see keys typed in any field. Keys
        /// pressed with Ctrl, Shift or Alt skip all filtering and navigation below.
        /// </summary>
        void tbYear_KeyPress(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Control && !e.Shift && !e.Alt)
            {            
                // Lets through only top-row digits (48 to 57), keypad digits (96 to 105),
                // Backspace (8), Enter and the Left and Right arrows; any other key, such as a
                // letter, is suppressed.
                if ((e.KeyValue < 48 || e.KeyValue > 57) && (e.KeyValue < 96 || e.KeyValue > 105) && (e.KeyValue != 8 && e.KeyCode != Keys.Enter && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right))
                {
                    e.SuppressKeyPress = true;
                }
                // Right arrow moves year to month to day, and Left arrow moves the other
                // way. This follows the left-to-right order set in OnSizeChanged.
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

                // KeyDown runs before the deletion, so an empty field here means Backspace was
                // pressed on a field that was already empty: it is filled with "01" and focus
                // steps back one field in entry order, from year to month or from month to day.
                if (e.KeyCode == Keys.Back)
                {
                    switch ((sender as TextBox).Name)
                    {
                        case "tbMonth":
                            if (tbMonth.Text.Length <= 0)
                            {
                                tbMonth.Text = "01";
                                tbDay.Select();
                            }
                            break;
                        case "tbYear":
                            if (tbYear.Text.Length <= 0)
                            {
                                tbYear.Text = "01";
                                tbMonth.Select();
                            }
                            break;
                    }
                }
            }

        }
        /// <summary>
        /// Selecting everything on entry lets the first typed digit replace the whole field.
        /// </summary>
        void tbYear_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }
        /// <summary>
        /// Fills an empty field from CMP.xCurrentDate, read as year at characters 0 to 3, month at
        /// 5 and 6 and day from 8 on. A single character gets a leading zero, so "7" becomes "07";
        /// longer text is left as it is.
        /// </summary>
        void tbYear_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            switch (tb.Text.Length)
            {
                case 0:
                    switch ((sender as TextBox).Name)
                    {
                        case "tbDay":
                            if (tbDay.Text.Length <= 0)
                            {
                                tbDay.Text = CMP.xCurrentDate.Substring(8);
                            }
                            break;
                        case "tbMonth":
                            if (tbMonth.Text.Length <= 0)
                            {
                                tbMonth.Text = CMP.xCurrentDate.Substring(5, 2);
                            }
                            break;
                        case "tbYear":
                            if (tbYear.Text.Length <= 0)
                            {
                                tbYear.Text = CMP.xCurrentDate.Substring(0, 4);
                            }
                            break;
                    }
                    break;
                case 1: tb.Text = "0" + tb.Text; break;
            }
        }
        /// <summary>
        /// Both slash labels share this handler; reading Date here can also rewrite tbYear, as its
        /// getter shows.
        /// </summary>
        void label1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.label1, this.Date);
        }

        void DateTextbox_KeyPress(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Hands focus straight to tbDay. The first time this runs, the outer TabStop is switched
        /// off so that later Tab presses stop only on the inner boxes.
        /// </summary>
        void DateTextbox_GotFocus(object sender, EventArgs e)
        {
            if (this.TabStop)
            {
                this.TabStop = false;
                // Must come after the line above: clearing this.TabStop fires
                // obneniaDateTextbox_TabStopChanged, which copies false onto the inner boxes.
                tbDay.TabStop = tbMonth.TabStop = tbYear.TabStop = true;
            }
            tbDay.Select();
        }

        /// <summary>
        /// Reports focus of the inner boxes rather than of the outer control; tbYear_TextChanged
        /// relies on this.
        /// </summary>
        public override bool Focused
        {
            get
            {
                return tbDay.Focused | tbYear.Focused | tbMonth.Focused;
            }
        }
        /// <summary>
        /// Returns true, meaning no date entered, when any field is blank or all three parse to 0.
        /// A year shorter than 4 digits is completed from the current date, so "05" becomes the
        /// first two characters of xCurrentDate plus "05", and "402" its first character plus "402".
        /// </summary>
        private bool DateValidation()
        {
            int day = 1, month = 1, year = 1;
            bool DayIsValide = false, MonthIsValid = false;
            bool stverify = true;

            if (tbYear.Text.Trim() == "" || tbMonth.Text.Trim() == "" || tbDay.Text.Trim() == "")
                return true;

            int.TryParse(tbMonth.Text, out month);
            int.TryParse(tbDay.Text, out day);
            int.TryParse(tbYear.Text, out year);

            if (month + day + year == 0)
                return true;
            if (tbYear.Text.Length < 4)
                tbYear.Text = CMP.xCurrentDate.Substring(0, 4 - year.ToString("00").Length) + year.ToString("00");
            else
                stverify = false;
            // Parses again so that the leap-year test below uses the expanded four-digit year.
            int.TryParse(tbYear.Text, out year);

            if (month > 0 && month < 13) MonthIsValid = true;

            // The non-Gregorian branch accepts days 1 to 31 in months 1 to 6 and days 1 to 30 in
            // months 7 to 12, without looking at the year.
            if (!CMP.IsGregorianDate)
            {
                if (month > 0 && month < 7)
                    if (day > 0 && day < 32) DayIsValide = true;

                if (month > 6 && month < 13)
                    if (day > 0 && day < 31) DayIsValide = true;
            }
            else
            {
                bool leap = DateTime.IsLeapYear(year);
                if (month > 0 && (new int[] { 1, 3, 5, 7, 8, 10, 12 }).Any(x => x == month))
                {
                    if (day > 0 && day < 32) DayIsValide = true;
                }
                else if (month == 2)
                {
                    // The bound day < 30 allows day 29 in leap years and day < 29 allows up to 28
                    // otherwise; for example 2024/02/29 passes and 2023/02/29 fails.
                    if (day > 0 && day < (leap ? 30 : 29)) DayIsValide = true;
                }
                else if ((new int[] { 4, 6, 9, 11 }).Any(x => x == month))
                {
                    if (day > 0 && day < 31) DayIsValide = true;
                }
            }

            return DayIsValide && MonthIsValid;
        }
        /// <summary>
        /// Does nothing when ReadOnly. Before validating, leading zeros and slashes are stripped
        /// from the year, anything from the next slash on is dropped, and a short result is
        /// zero-padded to at least two digits, so "0005" becomes "05", which DateValidation then
        /// prefixes from CMP.xCurrentDate.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (ReadOnly) return;

            string yr = tbYear.Text.TrimStart("0/".ToArray());
            if (yr.Contains("/")) yr = yr.Substring(0, yr.IndexOf('/'));
            if (yr.Length < 4)
            {
                tbYear.Text = yr.PadLeft(2, '0');
            }
            // Setting Cancel keeps focus in the control until the date is corrected.
            e.Cancel = ! DateValidation();

            if (e.Cancel) MessageBox.Show("تاریخ وارده صحیح نمی‌باشد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);

            base.OnValidating(e);
        }
        /// <summary>
        /// Raises TextChanged once for a whole editing session rather than once per keystroke, then
        /// clears the flag for the next one.
        /// </summary>
        protected override void OnValidated(System.EventArgs e)
        {
            if (DateHasChange) OnTextChanged(e);
            DateHasChange = false;
            base.OnValidated(e);
        }
        /// <summary>
        /// Sizes the year box to the width of "1888" and the month and day boxes to the width of
        /// "88" in the current font, then chains year, slash, month, slash, day from left to right.
        /// The start offset Width / 2 - (2 * dayWidth + labelWidth) roughly centers the group
        /// because the year box is about two day boxes wide; for example Width 100, day width 14
        /// and label width 5 give a Left of 17.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            tbYear.Width = (int)tbDay.CreateGraphics().MeasureString("1888", this.Font).Width;
            tbMonth.Width =
            tbDay.Width = (int)tbDay.CreateGraphics().MeasureString("88", this.Font).Width;
            int cntrRec = this.Width / 2 - (2 * tbDay.Width + label1.Width);
            tbYear.Left = cntrRec;
            label2.Left = tbYear.Right;
            tbMonth.Left = label2.Right;
            label1.Left = tbMonth.Right;
            tbDay.Left = label1.Right;
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// Copies ReadOnly onto the inner boxes and gives the slash labels the control's current
        /// BackColor.
        /// </summary>
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            tbDay.ReadOnly = tbMonth.ReadOnly = tbYear.ReadOnly = this.ReadOnly;
            label1.BackColor = label2.BackColor = this.BackColor;
            this.TextAlign = HorizontalAlignment.Center;
        }
        /// <summary>
        /// Text is the assembled Date. The setter raises TextChanged, with null arguments, only
        /// when the new value differs from the current Date.
        /// </summary>
        public override String Text
        {
            get { return Date; }
            set
            {
                bool chg = false;
                if (Date != value) chg = true;
                Date = value;
                if (chg) this.OnTextChanged(null);
            }
        }
        [Bindable(true), Category("obnenia"), DefaultValue("0001/01/01")]
        public String Date
        {
            // Reading has a side effect: a year shorter than four digits is written back into
            // tbYear with a prefix from CMP.xCurrentDate, so "5" becomes its first two characters
            // plus "05" and an empty year becomes them plus "00". Month and day are padded by Val
            // but are not written back.
            get
            {
                string yr = tbYear.Text.TrimStart("0/".ToArray());
                if (yr.Contains("/")) yr = yr.Substring(0, yr.IndexOf('/'));
                if (yr.Length < 4)
                {
                    tbYear.Text = CMP.xCurrentDate.Substring(0, 4 - yr.PadLeft(2, '0').Length) + yr.PadLeft(2, '0');
                }

                return Val(tbYear.Text) + "/" +
                       Val(tbMonth.Text) + "/" +
                       Val(tbDay.Text);
            }
            // Expects the year at characters 0 to 3, the month at 5 and 6 and the day from 8 on.
            // Null and empty become the blank pattern, which puts spaces into all three boxes. A
            // shorter string throws inside Substring and the exception is swallowed, leaving later
            // boxes unchanged; for example "2024/5" sets only the year.
            set
            {
                try
                {
                    String str = value == null ? "" : value;
                    str = str == "" ? "    /  /  " : str;
                    tbYear.Text = str.Substring(0, 4);
                    tbMonth.Text = str.Substring(5, 2);
                    tbDay.Text = str.Substring(8);
                }
                catch { }
            }
        }
        /// <summary>
        /// Pads a field to two characters: "" gives "01" and "7" gives "07"; longer text is
        /// returned unchanged.
        /// </summary>
        public string Val(string day)
        {
            switch (day.Length)
            {
                case 0: return "01";
                case 1: return "0" + day;
                default: return day;
            }
        }
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                if (tbYear == null) return; // Mono's TextBox constructor sets BackColor before the fields exist
                label1.BackColor = label2.BackColor = tbDay.BackColor = tbMonth.BackColor = value;
                // While tbYear is read-only it keeps its own background.
                if (!tbYear.ReadOnly) tbYear.BackColor = value;
            }
        }
        /// <summary>
        /// Moves the first data binding, whatever property it targeted, onto Date with the same
        /// source and field, and drops every other binding, so bound values pass through the Date
        /// getter and setter.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            if (DataBindings.Count > 0)
            {
                object ds = DataBindings[0].DataSource;
                string str = DataBindings[0].BindingMemberInfo.BindingField;
                DataBindings.Clear();
                Binding b = new Binding("Date", ds, str);
                DataBindings.Add(b);
                b.FormattingEnabled = true;
            }
        }
    }
}
