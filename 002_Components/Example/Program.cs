using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Components;

namespace ComponentsExample
{
    /// <summary>
    /// One form showing the controls of Components: prices, dates, lookups, drop-downs, grids and
    /// the menu panel.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Startup values a host program sets (Components reads them from CMP).
            CMP.PriceFormat = "#,##0;#,##0-;0";
            CMP.CurPriceFormat = "#,##0.##;#,##0.##-;0";
            CMP.xCurrentDate = "1403/09/24";
            CMP.xStartPeriod = "1403/01/01";
            CMP.xEndPeriod = "1403/12/30";
            Application.EnableVisualStyles();
            Application.Run(new frmExample());
        }
    }

    public class frmExample : Form
    {
        public readonly Label lblLog = new Label { Dock = DockStyle.Bottom, Height = 22, BorderStyle = BorderStyle.Fixed3D };

        public frmExample()
        {
            Text = "Components";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(980, 640);
            Font = new Font("Tahoma", 9F);
            DataTable people = new DataTable("People");
            people.Columns.Add("Code"); people.Columns.Add("Name"); people.Columns.Add("Price", typeof(decimal));
            people.Rows.Add("101", "علی رضایی", 1250000m);
            people.Rows.Add("102", "مریم احمدی", 98000m);
            people.Rows.Add("203", "رضا کریمی", 4500m);

            // 1. price entry
            var price = new CalvezaPrice { Location = new Point(770, 10), Width = 190, ShowTooltip = true, Text = "1250000" };
            var priceMasked = new PriceTextbox { Location = new Point(570, 10), Width = 190, Price = "98000" };
            // 2. dates
            var date = new obneniaDateTextbox { Location = new Point(770, 40), Width = 190, Date = "1403/09/24" };
            var datePro = new obneniaDateTextboxPro { Location = new Point(570, 40), Width = 190 };
            var dateNew = new obneniaDateTextboxNew { Location = new Point(370, 40), Width = 190 };
            // 3. lookups
            var lookup = new TextAndButtonAndLabelControl { Location = new Point(680, 70), Size = new Size(280, 26), ButtonWidth = 25, SideStyle = TextAndButtonAndLabelControl.CSStyle.Horizantal };
            // A host looks the typed code up and puts back "code µ name", then lays the control out again.
            Func<object, string> named = v => { string c = v.ToString().Split('µ')[0]; foreach (DataRow p in people.Rows) if ((string)p["Code"] == c) return c + "µ" + p["Name"]; return c + "µ"; };
            lookup.OnButtonClick = (v, r) => { lookup.Text = named(v); lookup.renderControl(); };
            lookup.Text = "101µعلی رضایی";
            var lookup2 = new DoubleTextAndButtonAndLableControl { Location = new Point(380, 70), Size = new Size(290, 26) };
            lookup2.OnButtonClick = (v, r) => { lookup2.Text = named(v); lookup2.renderControl(); };
            var lookup3 = new TextAndDoubleButtonControl { Location = new Point(170, 70), Size = new Size(200, 26) };
            var auto = new AutoCompleteTextAndButtonControl { Location = new Point(680, 100), Size = new Size(280, 26) };
            auto.textbox1.Table = people; auto.textbox1.DisplayMember = "Name";
            auto.OnButtonClick = (v, r) => Log("افزودن: " + v);
            lookup.renderControl(); lookup2.renderControl(); lookup3.renderControl(); auto.renderControl();
            var field = new UAutoControlNL { Location = new Point(380, 100), Size = new Size(290, 28) };
            field.DataType = "Price";
            // 4. drop-downs
            var combo = new MultiColumnComboBox(new System.ComponentModel.Container()) { Location = new Point(770, 135), Width = 190, DisplayMember2 = "Code" };
            combo.DataSource = new BindingSource(people.Copy(), null); combo.DisplayMember = "Name"; combo.ValueMember = "Code";
            var comboPro = new obneniaComboBoxPro(new System.ComponentModel.Container()) { Location = new Point(570, 135), Width = 190, DisplayMember2 = "Code" };
            comboPro.DataSource = new BindingSource(people.Copy(), null); comboPro.DisplayMember = "Name"; comboPro.ValueMember = "Code";
            var radCombo = new obneniaMultiColumnComboBox(new System.ComponentModel.Container()) { Location = new Point(370, 135), Width = 190, DisplayMember = "Name" };
            radCombo.DataSource = people.Copy();
            // 5. grids
            var grid = new obneniaDataGridView { Location = new Point(490, 170), Size = new Size(470, 170), AutoGenerateColumns = false, AllowUserToAddRows = false };
            var cCode = new obneniaDataGridViewTextBoxColumn { HeaderText = "کد", DataPropertyName = "Code", CellKeyPress = CMP.CellKeyPress.DigitalOnly };
            var cLookup = new obneniaDataGridViewTextAndButtonAndLabelColumn { HeaderText = "شخص", DataPropertyName = "Name", Width = 150 };
            cLookup.OnButtonClick = (v, r) => Log("جستجو در سطر " + r);
            var cPrice = new CalvezaDataGridViewPriceTextBoxColumn { HeaderText = "مبلغ", DataPropertyName = "Price", CellKeyPress = CMP.CellKeyPress.DigitalOnly };
            var cMasked = new obneniaDataGridViewPriceTextBoxColumn { HeaderText = "مبلغ (ماسک)", DataPropertyName = "Price" };
            var cDate = new obneniaDataGridViewColumn { CellTemplate = new obneniaDataGridViewDateTextBoxCell(), HeaderText = "تاریخ" };
            grid.Columns.AddRange(new DataGridViewColumn[] { cCode, cLookup, cPrice, cMasked, cDate });
            grid.DataSource = new BindingSource(people, null);
            grid.OrderColomns = new System.Collections.Generic.List<DataGridViewColumn> { cCode, cLookup, cPrice };
            var radGrid = new obneniaRadDataGridView { Location = new Point(10, 170), Size = new Size(470, 170) };
            radGrid.MasterTemplate.AutoGenerateColumns = false;
            radGrid.Columns.Add(new obneniaRadDataGridViewColumn { Name = "Code", FieldName = "Code", HeaderText = "کد", CellKeyPress = CMP.CellKeyPress.DigitalOnly });
            radGrid.Columns.Add(new obneniaRadDataGridViewColumn { Name = "Name", FieldName = "Name", HeaderText = "نام" });
            radGrid.DataSource = people.Copy();
            var masked = new obneniaMaskedTextBox { Location = new Point(170, 10), Width = 190 };
            // 6. menu panel, buttons and check buttons
            var host = new Telerik.WinControls.UI.RadScrollablePanel { Location = new Point(10, 350), Size = new Size(300, 240) };
            var panel = new CollapsiblePanel { HeaderText = "تعاریف", Dock = DockStyle.Top, Height = 120 };
            var b1 = new obneniaRadButton { Text = "کالا", Name = "b1", Location = new Point(10, 10), Size = new Size(120, 32) };
            var b2 = new obneniaRadButton { Text = "اشخاص", Name = "b2", Location = new Point(140, 10), Size = new Size(120, 32) };
            b1.Click += (s, e) => Log("کالا");
            b2.Click += (s, e) => Log("اشخاص");
            panel.PanelContainer.Controls.AddRange(new Control[] { b1, b2 });
            host.PanelContainer.Controls.Add(panel);
            var chk1 = new obneniaRadCheckBox { Text = "نقدی", Name = "chk1", Location = new Point(330, 360), Size = new Size(100, 30) };
            var chk2 = new obneniaRadCheckBox { Text = "نسیه", Name = "chk2", Location = new Point(440, 360), Size = new Size(100, 30) };
            chk1.CheckedChanged += (s, e) => Log("نقدی: " + chk1.Checked);

            Controls.AddRange(new Control[] { price, priceMasked, masked, date, datePro, dateNew, lookup, lookup2, lookup3, auto, field,
                combo, comboPro, radCombo, grid, radGrid, host, chk1, chk2, lblLog });
        }

        public void Log(string text) { lblLog.Text = text; }

        /// <summary>The grids hand focus on at their edges through these two methods.</summary>
        public void NextControl(object active) { SelectNextControl(ActiveControl, true, true, true, true); }
        public void PreviousControl(object active) { SelectNextControl(ActiveControl, false, true, true, true); }
    }
}
