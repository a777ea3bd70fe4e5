using System;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using Lib;

namespace AccountingGold
{
    /// <summary>
    /// The report's preview: the prepared report (its parameters and data) in a read-only page,
    /// with "چاپ" to print it and "بستن". A report that can't be prepared (data it needs not
    /// registered) is told to the user and the window closes.
    /// </summary>
    public class frmShowFReport : Form
    {
        readonly Report report;
        readonly ToolStrip tools = new ToolStrip();
        readonly ToolStripButton btnPrint = new ToolStripButton("چاپ");
        readonly ToolStripButton btnClose = new ToolStripButton("بستن");
        readonly TextBox page = new TextBox();
        readonly bool prepared;

        public frmShowFReport(Report report)
        {
            this.report = report;
            Text = "پیش نمایش";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(720, 520);
            page.Name = "page";
            page.Multiline = true;
            page.ReadOnly = true;
            page.ScrollBars = ScrollBars.Both;
            page.WordWrap = false;
            page.BackColor = Color.White;
            page.Font = new Font("Tahoma", 9F);
            page.Dock = DockStyle.Fill;
            // Lines of columns read left to right; Persian words keep their own direction.
            page.RightToLeft = RightToLeft.No;
            btnPrint.Name = "btnPrint";
            btnPrint.Click += (s, e) => { if (PrintDirectly(report)) (Owner as frmBase)?.OnAfterPrint(this, EventArgs.Empty); };
            btnClose.Name = "btnClose";
            btnClose.Click += (s, e) => Close();
            tools.Items.AddRange(new ToolStripItem[] { btnPrint, btnClose });
            Controls.Add(page);
            Controls.Add(tools);
            try
            {
                prepared = report.Prepare();
                Text = "پیش نمایش: " + report.ReportName;
                page.Text = report.PreparedText.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            }
            catch (Exception ex)
            {
                Error.Handle("گزارش آماده نشد.", ex);
            }
        }

        /// <summary>The text the preview shows.</summary>
        public string PageText { get { return page.Text; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!prepared) BeginInvoke(new Action(Close));
            else BeginInvoke(new Action(() => page.Select(0, 0)));
        }

        /// <summary>Sets the parameters every report may show, where the report declares them: the form's title, the user, today and the period.</summary>
        public static void SetGeneralParameter(Report report, string title)
        {
            if (report == null) return;
            if (report.Parameters.FindByName("xTitle") != null) report.SetParameterValue("xTitle", title);
            if (report.Parameters.FindByName("xUserName") != null) report.SetParameterValue("xUserName", Util.xCurUserName);
            if (report.Parameters.FindByName("xCurDate") != null) report.SetParameterValue("xCurDate", Util.xCurDate);
            if (report.Parameters.FindByName("xPeriodTitle") != null) report.SetParameterValue("xPeriodTitle", Util.xCurPeriodTitle);
        }

        /// <summary>Prints the report on its printer with its copies; false (told to the user) when it can't.</summary>
        public static bool PrintDirectly(Report report)
        {
            try
            {
                report.Prepare();
                report.Print();
                return true;
            }
            catch (Exception ex)
            {
                Error.Handle("چاپ انجام نشد.", ex);
                return false;
            }
        }
    }
}
