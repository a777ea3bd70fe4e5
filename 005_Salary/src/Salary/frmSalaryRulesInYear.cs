/*
 * A dialog for viewing and editing one year's salary and benefit amounts, bound to the
 * spSalaryRulesInYear table of a typed dataset. FillAction points the table adapter at the
 * organisation's connection and loads the rows, which appear through bindingSource1 in the price
 * editors. OK commits the pending edit, writes the table back through the same adapter and closes.
 * Cancel closes without saving.
 */
using System;
using System.Data;
using static Lib.Datum;

namespace Salary
{
    public class frmSalaryRulesInYear : Lib.frmBaseDialog
    {
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Components.CalvezaPrice tbSalaryDayPrice;
        private System.Windows.Forms.Label label8;
        private Components.CalvezaPrice tbDutyPrice;
        private System.Windows.Forms.Label label1;
        private Components.CalvezaPrice tbMarry;
        private Components.CalvezaPrice xChildPriceTextBox;
        private Components.CalvezaPrice xFoodPriceTextBox;
        private Components.CalvezaPrice xHousingPriceTextBox;
        private Components.CalvezaPrice tbBaseYears;
        private dsSalaryRules dsSalaryRules;
        private Salary.dsSalaryRulesTableAdapters.spSalaryRulesInYearTableAdapter spSalaryRulesInYearTableAdapter;
        private DataTable dtPeriod = new DataTable();
        private System.ComponentModel.IContainer components = null;

        public frmSalaryRulesInYear()
        {
            InitializeComponent();
            // Gives the base dialog the seven bound editors and btnOk, in this order.
            ControlArray = new System.Collections.Generic.List<System.Windows.Forms.Control> {
                tbSalaryDayPrice, tbDutyPrice,
                xChildPriceTextBox, tbMarry,
                xHousingPriceTextBox, xFoodPriceTextBox,
                tbBaseYears,
                btnOk
                 };
            // Runs after InitializeComponent, so it replaces the fixed title set there with one
            // ending in the current period year.
            this.Text = "جدول حقوق و مزایای سال " + Lib.Util.xCurPeriodYaer;

        }

        private void frmSalaryRulesInYear_Load(object sender, EventArgs e)
        {
      
      
        }

        private void button1_Click(object sender, EventArgs e)
        {

            // Commits the value still being edited into the bound row, so that Update sends it
            // too.
            bindingSource1.EndEdit();
            this.spSalaryRulesInYearTableAdapter.Update(this.dsSalaryRules.spSalaryRulesInYear);
            this.Close();

        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lbPeriod_OnKeyEnterPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

        }


        public override bool FillAction()
        {

            // Set before Fill, so the rows load from the organisation's connection and not from
            // whatever connection the adapter was built with.
            spSalaryRulesInYearTableAdapter.Connection.ConnectionString = Organ.GetConnectionStr();
            spSalaryRulesInYearTableAdapter.Fill(dsSalaryRules.spSalaryRulesInYear);

            return base.FillAction();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each editor binds its Price property to one column through bindingSource1. tbDutyPrice
        /// is read-only, so its column is shown here but never edited.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbSalaryDayPrice = new Components.CalvezaPrice();
            this.label8 = new System.Windows.Forms.Label();
            this.tbDutyPrice = new Components.CalvezaPrice();
            this.label1 = new System.Windows.Forms.Label();
            this.tbMarry = new Components.CalvezaPrice();
            this.xChildPriceTextBox = new Components.CalvezaPrice();
            this.xFoodPriceTextBox = new Components.CalvezaPrice();
            this.xHousingPriceTextBox = new Components.CalvezaPrice();
            this.tbBaseYears = new Components.CalvezaPrice();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dsSalaryRules = new dsSalaryRules();
            this.spSalaryRulesInYearTableAdapter = new Salary.dsSalaryRulesTableAdapters.spSalaryRulesInYearTableAdapter();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label xFoodPriceLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label xHousingPriceLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label xChildPriceLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryRules)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Location = new System.Drawing.Point(12, 274);
            this.btnCancel.Size = new System.Drawing.Size(99, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnOk.Location = new System.Drawing.Point(127, 274);
            this.btnOk.Size = new System.Drawing.Size(99, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Click += new System.EventHandler(this.button1_Click);
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local);Initial Catalog=HesHesabdary_Data;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbBaseYears);
            this.groupBox1.Controls.Add(label7);
            this.groupBox1.Controls.Add(label11);
            this.groupBox1.Controls.Add(this.tbMarry);
            this.groupBox1.Controls.Add(this.xChildPriceTextBox);
            this.groupBox1.Controls.Add(this.xFoodPriceTextBox);
            this.groupBox1.Controls.Add(this.xHousingPriceTextBox);
            this.groupBox1.Controls.Add(xFoodPriceLabel);
            this.groupBox1.Controls.Add(xHousingPriceLabel);
            this.groupBox1.Controls.Add(xChildPriceLabel);
            this.groupBox1.Controls.Add(label10);
            this.groupBox1.Controls.Add(this.tbSalaryDayPrice);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.tbDutyPrice);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(481, 257);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // label10
            // 
            label10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label10.Font = new System.Drawing.Font("B Yekan", 10F);
            label10.Location = new System.Drawing.Point(125, 45);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(51, 22);
            label10.TabIndex = 1000000084;
            label10.Text = "30 روز";
            // 
            // tbSalaryDayPrice
            // 
            this.tbSalaryDayPrice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tbSalaryDayPrice.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bindingSource1, "xSalaryDayPrice", true));
            this.tbSalaryDayPrice.IsBenefitPrice = false;
            this.tbSalaryDayPrice.IsBuyPrice = false;
            this.tbSalaryDayPrice.IsSellPrice = false;
            this.tbSalaryDayPrice.Location = new System.Drawing.Point(182, 13);
            this.tbSalaryDayPrice.MaxLength = 23;
            this.tbSalaryDayPrice.Name = "tbSalaryDayPrice";
            this.tbSalaryDayPrice.Price = "0";
            this.tbSalaryDayPrice.Show4User = true;
            this.tbSalaryDayPrice.Size = new System.Drawing.Size(145, 24);
            this.tbSalaryDayPrice.TabIndex = 1000000082;
            this.tbSalaryDayPrice.Tag = "B";
            this.tbSalaryDayPrice.Text = "0";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label8.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label8.Location = new System.Drawing.Point(324, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(146, 21);
            this.label8.TabIndex = 1000000083;
            this.label8.Text = "حداقل دستمزد (روزانه):";
            // 
            // tbDutyPrice
            // 
            this.tbDutyPrice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tbDutyPrice.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bindingSource1, "xSalaryBasePrice", true));
            this.tbDutyPrice.IsBenefitPrice = false;
            this.tbDutyPrice.IsBuyPrice = false;
            this.tbDutyPrice.IsSellPrice = false;
            this.tbDutyPrice.Location = new System.Drawing.Point(182, 45);
            this.tbDutyPrice.MaxLength = 23;
            this.tbDutyPrice.Name = "tbDutyPrice";
            this.tbDutyPrice.Price = "0";
            this.tbDutyPrice.ReadOnly = true;
            this.tbDutyPrice.Show4User = true;
            this.tbDutyPrice.Size = new System.Drawing.Size(145, 24);
            this.tbDutyPrice.TabIndex = 1000000080;
            this.tbDutyPrice.Tag = "B";
            this.tbDutyPrice.Text = "0";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label1.Location = new System.Drawing.Point(315, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 21);
            this.label1.TabIndex = 1000000081;
            this.label1.Text = "حداقل دستمزد ماهانه):";
            // 
            // label11
            // 
            label11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label11.Font = new System.Drawing.Font("B Yekan", 10F);
            label11.Location = new System.Drawing.Point(361, 111);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(106, 21);
            label11.TabIndex = 1000000096;
            label11.Text = "حق تأهل:";
            // 
            // tbMarry
            // 
            this.tbMarry.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tbMarry.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bindingSource1, "xMarryPrice", true));
            this.tbMarry.IsBenefitPrice = false;
            this.tbMarry.IsBuyPrice = false;
            this.tbMarry.IsSellPrice = false;
            this.tbMarry.Location = new System.Drawing.Point(207, 108);
            this.tbMarry.MaxLength = 23;
            this.tbMarry.Name = "tbMarry";
            this.tbMarry.Price = "0";
            this.tbMarry.Show4User = true;
            this.tbMarry.Size = new System.Drawing.Size(120, 24);
            this.tbMarry.TabIndex = 1000000095;
            this.tbMarry.Tag = "B";
            this.tbMarry.Text = "0";
            // 
            // xChildPriceTextBox
            // 
            this.xChildPriceTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.xChildPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bindingSource1, "xChildPrice", true));
            this.xChildPriceTextBox.IsBenefitPrice = false;
            this.xChildPriceTextBox.IsBuyPrice = false;
            this.xChildPriceTextBox.IsSellPrice = false;
            this.xChildPriceTextBox.Location = new System.Drawing.Point(207, 76);
            this.xChildPriceTextBox.MaxLength = 23;
            this.xChildPriceTextBox.Name = "xChildPriceTextBox";
            this.xChildPriceTextBox.Price = "0";
            this.xChildPriceTextBox.Show4User = true;
            this.xChildPriceTextBox.Size = new System.Drawing.Size(120, 24);
            this.xChildPriceTextBox.TabIndex = 1000000085;
            this.xChildPriceTextBox.Tag = "B";
            this.xChildPriceTextBox.Text = "0";
            // 
            // xFoodPriceTextBox
            // 
            this.xFoodPriceTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.xFoodPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bindingSource1, "xFoodPrice", true));
            this.xFoodPriceTextBox.IsBenefitPrice = false;
            this.xFoodPriceTextBox.IsBuyPrice = false;
            this.xFoodPriceTextBox.IsSellPrice = false;
            this.xFoodPriceTextBox.Location = new System.Drawing.Point(207, 170);
            this.xFoodPriceTextBox.MaxLength = 23;
            this.xFoodPriceTextBox.Name = "xFoodPriceTextBox";
            this.xFoodPriceTextBox.Price = "0";
            this.xFoodPriceTextBox.Show4User = true;
            this.xFoodPriceTextBox.Size = new System.Drawing.Size(120, 24);
            this.xFoodPriceTextBox.TabIndex = 1000000089;
            this.xFoodPriceTextBox.Tag = "B";
            this.xFoodPriceTextBox.Text = "0";
            // 
            // xHousingPriceTextBox
            // 
            this.xHousingPriceTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.xHousingPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bindingSource1, "xHousingPrice", true));
            this.xHousingPriceTextBox.IsBenefitPrice = false;
            this.xHousingPriceTextBox.IsBuyPrice = false;
            this.xHousingPriceTextBox.IsSellPrice = false;
            this.xHousingPriceTextBox.Location = new System.Drawing.Point(207, 140);
            this.xHousingPriceTextBox.MaxLength = 23;
            this.xHousingPriceTextBox.Name = "xHousingPriceTextBox";
            this.xHousingPriceTextBox.Price = "0";
            this.xHousingPriceTextBox.Show4User = true;
            this.xHousingPriceTextBox.Size = new System.Drawing.Size(120, 24);
            this.xHousingPriceTextBox.TabIndex = 1000000086;
            this.xHousingPriceTextBox.Tag = "B";
            this.xHousingPriceTextBox.Text = "0";
            // 
            // xFoodPriceLabel
            // 
            xFoodPriceLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            xFoodPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xFoodPriceLabel.Location = new System.Drawing.Point(358, 171);
            xFoodPriceLabel.Name = "xFoodPriceLabel";
            xFoodPriceLabel.Size = new System.Drawing.Size(109, 21);
            xFoodPriceLabel.TabIndex = 1000000094;
            xFoodPriceLabel.Text = "بن كارگري:";
            // 
            // xHousingPriceLabel
            // 
            xHousingPriceLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            xHousingPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xHousingPriceLabel.Location = new System.Drawing.Point(361, 143);
            xHousingPriceLabel.Name = "xHousingPriceLabel";
            xHousingPriceLabel.Size = new System.Drawing.Size(106, 21);
            xHousingPriceLabel.TabIndex = 1000000091;
            xHousingPriceLabel.Text = "حق مسكن:";
            // 
            // xChildPriceLabel
            // 
            xChildPriceLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            xChildPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xChildPriceLabel.Location = new System.Drawing.Point(377, 79);
            xChildPriceLabel.Name = "xChildPriceLabel";
            xChildPriceLabel.Size = new System.Drawing.Size(90, 21);
            xChildPriceLabel.TabIndex = 1000000090;
            xChildPriceLabel.Text = "حق اولاد:";
            // 
            // tbBaseYears
            // 
            this.tbBaseYears.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tbBaseYears.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bindingSource1, "xBaseYearsPrice", true));
            this.tbBaseYears.IsBenefitPrice = false;
            this.tbBaseYears.IsBuyPrice = false;
            this.tbBaseYears.IsSellPrice = false;
            this.tbBaseYears.Location = new System.Drawing.Point(207, 200);
            this.tbBaseYears.MaxLength = 23;
            this.tbBaseYears.Name = "tbBaseYears";
            this.tbBaseYears.Price = "0";
            this.tbBaseYears.Show4User = true;
            this.tbBaseYears.Size = new System.Drawing.Size(120, 24);
            this.tbBaseYears.TabIndex = 1000000107;
            this.tbBaseYears.Tag = "B";
            this.tbBaseYears.Text = "0";
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label7.Font = new System.Drawing.Font("B Yekan", 10F);
            label7.Location = new System.Drawing.Point(358, 203);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(109, 21);
            label7.TabIndex = 1000000108;
            label7.Text = "پایه سنوات:";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "spSalaryRulesInYear";
            this.bindingSource1.DataSource = this.dsSalaryRules;
            // 
            // dsSalaryRules
            // 
            this.dsSalaryRules.DataSetName = "dsSalaryRules";
            this.dsSalaryRules.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // spSalaryRulesInYearTableAdapter
            // 
            this.spSalaryRulesInYearTableAdapter.ClearBeforeFill = true;
            // 
            // frmSalaryRulesInYear
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(487, 309);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("B Yekan", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "frmSalaryRulesInYear";
            this.Tag = "frmSalaryRulesInYear";
            this.Text = "حقوق و مزایای سال ۱۴۰۳";
            this.Load += new System.EventHandler(this.frmSalaryRulesInYear_Load);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryRules)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
