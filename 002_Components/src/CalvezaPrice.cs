/*
 * Price-entry text box that filters keystrokes, inserts zeros by shortcut, reformats its text with
 * thousands separators on each change and can show the amount in Farsi words as a tooltip. The
 * KeyPress and KeyDown handlers lead into the static KeyPressControl and TextChanged leads into
 * TextChangedControl, while Validating and Leave turn empty text into "0". SetTextBox attaches the
 * same handlers to another TextBox, although that box's reformatting reads this control's flags
 * and focus. Num2Farsi, threedig and Valno build the words from three-digit groups, and
 * OnTextChanged shows them while the box is focused and editable.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Components {
    public class CalvezaPrice : System.Windows.Forms.TextBox {
        #region fields

        bool ns4u = true;
        bool mustVisible = true;

        public bool IsSellPrice { get; set; }
        public bool IsBuyPrice { get; set; }
        public bool IsBenefitPrice { get; set; }
        /// <summary>
        /// SetVisibleCore records every visibility change in mustVisible, and this setter saves and
        /// then restores that value. So Show4User false and then true returns the box to whatever
        /// visibility it had before.
        /// </summary>
        public bool Show4User { get => ns4u; set { ns4u = value; var b = mustVisible; Visible = mustVisible && value; mustVisible = b; } }
        protected override void SetVisibleCore(bool value) { base.SetVisibleCore(value); mustVisible = value; }

        public bool WithMinus = false;

        bool wd = false;

        public bool WithCurrency = false;

        #endregion

       

        // Members
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        
        public CalvezaPrice() {
            if (DesignMode) return;

            toolTip1 = new ToolTip();

            // Each handler is removed before it is added, which keeps one subscription per event;
            // Enter is only added.
            TextChanged -= CalvezaPrice_TextChanged;
            TextChanged += CalvezaPrice_TextChanged;
            Validating -= CalvezaPrice_Validating;
            Validating += CalvezaPrice_Validating;
            KeyPress -= CalvezaPrice_KeyPress;
            KeyPress += CalvezaPrice_KeyPress;
            KeyDown -= CalvezaPrice_KeyDown;
            KeyDown += CalvezaPrice_KeyDown;
            Leave -= CalvezaPrice_Leave;
            Leave += CalvezaPrice_Leave;
            Enter += CalvezaPrice_Enter;
            

            
            // The cap of 23 counts the separators in the formatted text.
            MaxLength = 23;
            Tag = "B";
        }

        /// <summary>
        /// Selecting all on entry lets the first key typed replace the old amount.
        /// </summary>
        private void CalvezaPrice_Enter(object sender, EventArgs e) { SelectAll(); }

        protected override void OnEnter(EventArgs e) {
            CausesValidation = true;
            base.OnEnter(e);
        }

        /// <summary>
        /// Gives a plain TextBox the same price behaviour. Its KeyPress path uses KeyPressControl
        /// with no decimal or minus options. Its TextChanged path runs this instance's
        /// TextChangedControl, so formatting follows this control's WithDecimal, WithCurrency and
        /// Focused state, not the other box's.
        /// </summary>
        public void SetTextBox(TextBox tb) {
            tb.TextChanged += tb_TextChanged;
            tb.Validating += tb_Validating;
            tb.KeyPress += tb_KeyPress;
            tb.Leave += tb_Leave;
            tb.MaxLength = 23;
        }

        static void tb_Leave(object sender, EventArgs e) {
            TextBox tb = sender as TextBox; tb.CausesValidation = true;
            LeavingControl(tb);
        }

        static void tb_KeyPress(object sender, KeyPressEventArgs e) {
            TextBox tb = sender as TextBox; tb.CausesValidation = true;
            KeyPressControl(tb, e);
        }

        static void tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            TextBox tb = sender as TextBox; tb.CausesValidation = true;
            ValidatingControl(tb);
        }
        private void tb_TextChanged(object sender, EventArgs e) {
            TextBox tb = sender as TextBox; tb.CausesValidation = true;
            TextChangedControl(tb);
        }

        /// <summary>
        /// The numeric keypad's decimal key has code 110, which as a char is 'n'. So when
        /// CMP.CurPriceDecimalPoint is 0 that key acts as the 'n' shortcut that inserts "00", and
        /// SuppressKeyPress stops it from reaching KeyPress a second time.
        /// </summary>
        private void CalvezaPrice_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Decimal && CMP.CurPriceDecimalPoint==0) {
                TextBox tb = sender as TextBox; tb.CausesValidation = true;
                KeyPressControl(tb, new KeyPressEventArgs((char)e.KeyCode), WithDecimal, WithMinus);
                e.SuppressKeyPress = true;
            }
        }

        

        private void CalvezaPrice_KeyPress(object sender, KeyPressEventArgs e) {
            TextBox tb = sender as TextBox; tb.CausesValidation = true;
            KeyPressControl(tb, e, WithDecimal, WithMinus);   
        }

        public bool WithDecimal {
            get { return wd; }
            set {
                wd = value;
            }
        }

        static void KeyPressControl(TextBox tb, KeyPressEventArgs e) { KeyPressControl(tb, e, false, false); }


        /// <summary>
        /// Currency (or CMP.AppIsEn) is checked before WithDecimal here, the opposite order to the
        /// grid cell's. The decimal pattern keeps up to ten fractional digits and shows negatives
        /// with a trailing '-'.
        /// </summary>
        string PriceFormat {get { if (WithCurrency || CMP.AppIsEn) return CMP.CurPriceFormat; else if (WithDecimal) return "#,##0.##########;#,##0.##########-;0"; else return CMP.PriceFormat; } }

        /// <summary>
        /// Control characters 8 (Backspace) and 22 (Ctrl+V) always pass. When the text is neither
        /// empty nor "0", '+' inserts "000" at the caret, and 'n' inserts "00" if
        /// CMP.CurPriceDecimalPoint is 0, so "12" with the caret at the end becomes "12000" or
        /// "1200". When the text is empty or "0", '-' gives a leading minus; the filter below
        /// handles the rest.
        /// </summary>
        static void KeyPressControl(TextBox tb, KeyPressEventArgs e, bool WithDecimal, bool WithMinus) {
            if (e.KeyChar == (char)8 || e.KeyChar == (char)22) return;

            if (tb.Text != "0" && tb.Text != "") {
                if (e.KeyChar == '+') {
                    e.Handled = true;
                    var e1 = tb.Text; var l = tb.SelectionStart;
                    tb.Text = tb.Text.Insert(tb.SelectionStart, "000");
                    // The caret moves to the end of the text (ignoring a trailing minus), not just
                    // after the inserted zeros.
                    tb.SelectionStart = tb.Text.TrimEnd('-').Length;
                } else if (e.KeyChar == 'n') {
                    if(CMP.CurPriceDecimalPoint == 0)
                    if (tb.Text != "0" && tb.Text != "") {
                        e.Handled = true;
                        var e1 = tb.Text;
                        tb.Text = tb.Text.Insert(tb.SelectionStart, "00");
                        tb.SelectionStart = tb.Text.Length;
                        return;
                    }
                }
            } else if (e.KeyChar == '-') {
                e.Handled = true;
                // Because the text is empty or "0" here, the result is "-" or "-0", and
                // TextChangedControl then turns "-0" into "-". The key itself is not typed.
                tb.Text = "-" + tb.Text.TrimStart('-');
            }

            if (Control.ModifierKeys == Keys.None) {

                // With no modifier, only digits, '.' and 'n' are let through; with any modifier
                // held the character is not filtered here.
                if (
              ((e.KeyChar<'0' || e.KeyChar>'9') && e.KeyChar!= '.' && e.KeyChar!='n')
                    ) e.Handled = true;
            }
        }

        private void CalvezaPrice_Leave(object sender, EventArgs e) {
            TextBox tb = sender as TextBox; tb.CausesValidation = true;
            LeavingControl(tb);
        }

        private void CalvezaPrice_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            TextBox tb = sender as TextBox; tb.CausesValidation = true;
            ValidatingControl(tb);
        }

        /// <summary>
        /// Validating and Leave both turn empty text into "0", so an emptied box shows zero once
        /// focus moves on.
        /// </summary>
        static void ValidatingControl(TextBox tb) {
            if (tb.Text == "") tb.Text = "0";
            tb.CausesValidation = true;
        }

        static void LeavingControl(TextBox tb) {
            if (tb.Text == "") tb.Text = "0";
        }

        private void CalvezaPrice_TextChanged(object sender, EventArgs e) {
            TextBox tb = sender as TextBox; tb.CausesValidation = true;
            if (DesignMode) return;
            TextChangedControl(tb);
        }

        /// <summary>
        /// The separator stripped before parsing and counted for caret placement is fixed as ','.
        /// </summary>
        static char Separator = ',';

        /// <summary>
        /// Parses the text again and writes it back formatted. Setting tb.Text here raises
        /// TextChanged again, and the nested call ends at the early return once the text matches
        /// its own formatted form.
        /// </summary>
        private void TextChangedControl(TextBox tb) {
            
            tb.CausesValidation = true;
            if (tb.Text == "") return;

            var WithMinusSign = tb.Text.Contains("-");
            int NoOfcomma_Before = 0;
            // Separators and minus signs left of the caret are counted, then compared with the
            // count after formatting, to keep the caret near the same digit when a minus sign is
            // present.
            for (int i = 0; i < tb.SelectionStart; i++) if (tb.Text[i] == Separator || tb.Text[i] == '-') NoOfcomma_Before++;
            int OldLen = tb.SelectionStart;

            decimal Number = 0;
            try {
                    // Separators and every '-' are removed before parsing, so the sign is tracked
                    // only by WithMinusSign. A throw carrying the Int64 overflow message replaces
                    // the text with long.MaxValue's digits. Any other failure leaves Number at 0,
                    // so text such as "." is treated as zero.
                    Number = decimal.Parse(tb.Text.Replace(Separator.ToString(), "").Replace("-", ""));
            } catch (Exception ex) { if (ex.Message == "Value was either too large or too small for an Int64.") tb.Text = long.MaxValue.ToString(); }

            // Positive text that is already formatted needs no rewrite. Text with a minus always
            // goes on, because the number parsed here has no sign.
            if (Number.ToString(PriceFormat) == tb.Text && !WithMinusSign) {
                    return;
            }

            string NumberString = "";
            // A fraction made only of zeros, such as "12.0" or "12.00" parsed with the current
            // culture, keeps its raw form so the zeros being typed are not formatted away.
            if (WithDecimal && Number.ToString().TrimEnd('0').EndsWith("."))
                NumberString = Number.ToString();
            else
                NumberString = Number.ToString(PriceFormat);

            int NoOfcomma_After = 0;
            // Counts separators in the new string before the old caret position, stopping at the
            // string's end.
            for (int i = 0; i < tb.SelectionStart - 1; i++) {
                if (NumberString.Length <= i) break;
                if (NumberString[i] == Separator) NoOfcomma_After++;
            }

            if (WithDecimal && Number.ToString().TrimEnd('0').EndsWith(".")) {
                tb.Text = NumberString;
            } else {
                // Zero with a minus sign leaves just "-", so a negative amount can be started from
                // an empty box.
                if (Number == decimal.Zero && WithMinusSign) {
                    tb.Text = "-";
                } else
                    if (!tb.Text.EndsWith(".") && !this.Focused) {
                        if (Number == decimal.Zero) {
                            tb.Text = ((decimal)(WithMinusSign ? -1 : 1) * Number).ToString(PriceFormat); 
                        } else {
                            tb.Text = ((decimal)(WithMinusSign ? -1 : 1) * Number).ToString(PriceFormat).TrimStart('0');
                        }
                    } else {
                        // When the box is focused or the text ends with '.', a trailing '.' is
                        // kept after the formatted number so a fraction can still be typed, for
                        // example "12." becomes the formatted 12 plus '.'. Otherwise the format is
                        // chosen again from WithCurrency or CMP.AppIsEn.
                        if (Number == decimal.Zero) {
                            if (tb.Text.EndsWith(".")) {
                                tb.Text = ((decimal)(WithMinusSign ? -1 : 1) * Number).ToString(PriceFormat) + ".";
                            } else {
                                tb.Text = ((decimal)(WithMinusSign ? -1 : 1) * Number).ToString(WithCurrency || CMP.AppIsEn ? CMP.CurPriceFormat : PriceFormat);
                            }
                        } else {
                            if (tb.Text.EndsWith(".")) {
                                tb.Text = ((decimal)(WithMinusSign ? -1 : 1) * Number).ToString(PriceFormat).TrimStart('0') + ".";
                            } else{
                                tb.Text = ((decimal)(WithMinusSign ? -1 : 1) * Number).ToString(WithCurrency || CMP.AppIsEn ? CMP.CurPriceFormat : PriceFormat).TrimStart('0');
                            }
                        }
                    }
            }
            // With a minus sign the caret shifts from its old place by the change in separator
            // count. Otherwise it goes to the end, so after each reformat of positive text the
            // caret sits at the end even if typing was in the middle.
            if (WithMinusSign)
                tb.SelectionStart = OldLen + (NoOfcomma_After - NoOfcomma_Before);
            else
                tb.SelectionStart = tb.Text.Length;

        }

        /// <summary>
        /// Reads the text with ',' removed, and PadLeft(1, '0') turns empty text into "0", so
        /// "1,234" gives "1234". Setting Price only assigns Text, which TextChanged then reformats.
        /// </summary>
        [Bindable(true), Category("obnenia"), DefaultValue(0)]
        public string Price { get { return Text.PadLeft(1, '0').Replace(Separator.ToString(), ""); } set { Text = value; } }

        #region Code2Word
        //--------------- Code to Word Start

        public static string Num2Farsi(string Numberst) {
            // Spells an integer string in Farsi words, and text outside the string range checked
            // first gives an empty string. The number is cut into three-digit groups from the
            // right, each spelled by threedig and followed by its scale word.
            string NumFarsi = "";
            if (Numberst.CompareTo("000000000000000000") > 0 && Numberst.CompareTo("9999999999999999999") < 0) {
                long Number = long.Parse(Numberst);
                string[] F = new string[] { "", "", "", "", "", "" };
                long L = Number;

                // F[0] holds the lowest three digits. Each later step divides by 1000 and fills
                // the next group only when its three digits are not all zero.
                F[0] = threedig(L);

                L = L / 1000;
                if ((L % 1000) != 0) F[1] = threedig(L) + "هزار ";

                L = L / 1000;
                if ((L % 1000) != 0 && F[1] != "هزار ") F[2] = threedig(L) + "میلیون ";

                L = L / 1000;
                if ((L % 1000) != 0 && F[2] != "میلیون ") F[3] = threedig(L) + "میلیارد ";

                L = L / 1000;
                if ((L % 1000) != 0 && F[3] != "میلیارد ") F[4] = threedig(L) + "تیریلیارد ";

                L = L / 1000;
                if ((L % 1000) != 0 && F[4] != "تیریلیارد ") F[5] = threedig(L) + "بیلیون ";

                // A group gets the conjunction when the group below it is non-empty. An empty
                // group becomes only the conjunction and is skipped in the join.
                if (F[0] != "") F[1] = F[1] + "و ";
                if (F[1] != "") F[2] = F[2] + "و ";
                if (F[2] != "") F[3] = F[3] + "و ";
                if (F[3] != "") F[4] = F[4] + "و ";
                if (F[4] != "") F[5] = F[5] + "و ";

                // Groups are added to the front from lowest to highest, so 1234 reads as the
                // thousand group (one, thousand, conjunction) followed by the words for 234; 0
                // gives the word for zero.
                if (Number == 0) NumFarsi = "صفر";
                else {
                    for (int i = 0; i <= 5; i++)
                        if (F[i] != "" && F[i] != "و ") NumFarsi = F[i] + NumFarsi;
                }

            }
            return NumFarsi;
        }

        /// <summary>
        /// Spells the lowest three digits of Number, with units in G[0], tens in G[1] and hundreds
        /// in G[2]. A tens digit of 1 clears the units and looks up 10 plus the units as one word,
        /// so 15 becomes the single word for fifteen. A group of zeros returns an empty string.
        /// </summary>
        private static string threedig(long Number) {
            long A = 0;
            long B;
            long C = 0;
            string Num = "";
            string[] G = new string[] { "", "", "" };

            A = Number % 1000;
            B = A % 10;
            C = B;
            G[0] = Valno(B);

            A = A / 10;
            B = A % 10;
            if (B == 1) {
                G[0] = "";
                G[1] = Valno(10 + C);
            } else {
                G[1] = Valno(B * 10);
                if (G[0] != "") G[1] = G[1] + "و ";
            }

            A = A / 10;
            B = A % 10;
            G[2] = Valno(B * 100);
            if (G[0] != "" || G[1] != "") G[2] = G[2] + "و ";

            // Parts that are empty or only the conjunction are skipped, so 205 gives the hundreds
            // word, the conjunction and the units word, with no tens part.
            for (int x = 2; x >= 0; x--)
                if (G[x] != "" && G[x] != "و ")
                    Num += G[x];

            return Num;
        }


        /// <summary>
        /// Maps 0 to 20, the tens 30 to 90 and the hundreds 100 to 900 to words that end in a
        /// space; 0 and any other value give an empty string.
        /// </summary>
        private static string Valno(long Number) {
            string numstr = "";
            long num = Number;

            switch (num) {
                case (0):
                    numstr = "";
                    break;
                case (1):
                    numstr = "یک ";
                    break;
                case (2):
                    numstr = "دو ";
                    break;
                case (3):
                    numstr = "سه ";
                    break;
                case (4):
                    numstr = "چهار ";
                    break;
                case (5):
                    numstr = "پنج ";
                    break;
                case (6):
                    numstr = "شش ";
                    break;
                case (7):
                    numstr = "هفت ";
                    break;
                case (8):
                    numstr = "هشت ";
                    break;
                case (9):
                    numstr = "نه ";
                    break;
                case (10):
                    numstr = "ده ";
                    break;
                case (11):
                    numstr = "یازده ";
                    break;
                case (12):
                    numstr = "دوازده ";
                    break;
                case (13):
                    numstr = "سیزده ";
                    break;
                case (14):
                    numstr = "چهارده ";
                    break;
                case (15):
                    numstr = "پانزده ";
                    break;
                case (16):
                    numstr = "شانزده ";
                    break;
                case (17):
                    numstr = "هفده ";
                    break;
                case (18):
                    numstr = "هجده ";
                    break;
                case (19):
                    numstr = "نوزده ";
                    break;
                case (20):
                    numstr = "بیست ";
                    break;
                case (30):
                    numstr = "سی ";
                    break;
                case (40):
                    numstr = "چهل ";
                    break;
                case (50):
                    numstr = "پنجاه ";
                    break;
                case (60):
                    numstr = "شصت ";
                    break;
                case (70):
                    numstr = "هفتاد ";
                    break;
                case (80):
                    numstr = "هشتاد ";
                    break;
                case (90):
                    numstr = "نود ";
                    break;
                case (100):
                    numstr = "صد ";
                    break;
                case (200):
                    numstr = "دویست ";
                    break;
                case (300):
                    numstr = "سیصد ";
                    break;
                case (400):
                    numstr = "چهارصد ";
                    break;
                case (500):
                    numstr = "پانصد ";
                    break;
                case (600):
                    numstr = "ششصد ";
                    break;
                case (700):
                    numstr = "هفتصد ";
                    break;
                case (800):
                    numstr = "هشتصد ";
                    break;
                case (900):
                    numstr = "نهصد ";
                    break;
            }
            return numstr;
        }


        #endregion
        /// <summary>
        /// base.OnTextChanged raises TextChanged, so the reformatting is done before the words are
        /// shown. The words appear under the box only when ShowTooltip is set and the box is
        /// focused and not read-only.
        /// </summary>
        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            if (DesignMode) return;
            if (ShowTooltip) {
                if (Focused && !ReadOnly) {
                    // In Toman mode the amount is divided by ten. Text that is not a whole number
                    // ("-" or "12.5" while typing) shows no words.
                    long n; if (!long.TryParse(Price, out n)) return;
                    // The cast truncates after dividing by ten, so 125 shows as 12 in Toman mode;
                    // in Rial mode n is shown as it is.
                    var l = TooltipCurrency == CurrencyRate.Toman ? (long)(n * .1) : n;
                    toolTip1.Show(Num2Farsi((l).ToString()), this, 0, Height);
                }
            }
        }
        /// <summary>
        /// Hides the words tooltip whenever focus leaves the box.
        /// </summary>
        protected override void OnLeave(EventArgs e) {
            base.OnLeave(e);
            toolTip1.Hide(this);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        [System.ComponentModel.DefaultValue(false)]
        public bool ShowTooltip { get { return showTooltip; } set { showTooltip = value; } }
        bool showTooltip = false;
        /// <summary>
        /// Toman is the enum's first member, so it is also the property's value before anything is
        /// set.
        /// </summary>
        [System.ComponentModel.DefaultValue(CurrencyRate.Toman)]
        public CurrencyRate TooltipCurrency { get; set; }
        public enum CurrencyRate { Toman, Rial }
        public override bool AutoSize {
            get => base.AutoSize;
            set => base.AutoSize = value;
        }
    }
}
