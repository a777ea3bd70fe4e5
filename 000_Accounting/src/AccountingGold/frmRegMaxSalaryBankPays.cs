using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AccountingGold
{
    /// <summary>
    /// Asks the largest sum of one bank list (one or more sums, for the first, second … list; the last
    /// holds for the rest). _Prices holds them after OK (empty when none was given).
    /// </summary>
    public class frmRegMaxSalaryBankPays : Lib.frmBaseDialog
    {
        readonly Label lbText = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleRight, Location = new Point(250, 16), Size = new Size(110, 24) };
        readonly TextBox tbPrices = new TextBox { Location = new Point(12, 16), Size = new Size(232, 24), RightToLeft = RightToLeft.No, TextAlign = HorizontalAlignment.Center };
        public long[] _Prices = new long[0];

        public frmRegMaxSalaryBankPays(long xMaxPrice)
        {
            CheckSecurity = false;
            Name = "frmRegMaxSalaryBankPays";
            Tag = "frmRegMaxSalaryBankPays";
            Font = new Font("Tahoma", 9F);
            ClientSize = new Size(372, 90);
            tbPrices.Text = xMaxPrice > 0 ? xMaxPrice.ToString("#,##0") : "";
            btnOk.Location = new Point(12, 52);
            btnCancel.Location = new Point(100, 52);
            Controls.Add(lbText);
            Controls.Add(tbPrices);
            ControlArray = new List<Control> { tbPrices, btnOk };
            btnOk.Click += (s, e) => { _Prices = Parse(tbPrices.Text); DialogResult = DialogResult.OK; };
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
        }

        public string LabelText { get { return lbText.Text; } set { lbText.Text = value; } }

        /// <summary>The positive sums in text: separated by ';', '؛' or spaces; ',' groups digits; Persian digits read.</summary>
        public static long[] Parse(string text)
        {
            var list = new List<long>();
            foreach (var part in (text ?? "").Split(new[] { ';', '؛', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string s = new string(part.Where(c => c != ',' && c != '٬').Select(c => c >= '۰' && c <= '۹' ? (char)('0' + c - '۰') : c >= '٠' && c <= '٩' ? (char)('0' + c - '٠') : c).ToArray());
                long v;
                if (long.TryParse(s, out v) && v > 0) list.Add(v);
            }
            return list.ToArray();
        }
    }
}
