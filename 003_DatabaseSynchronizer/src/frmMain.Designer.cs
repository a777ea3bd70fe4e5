using System;
using System.ComponentModel;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;

namespace DatabaseSynchronizer
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code (the controls the code uses beside frmMain.InitializeComponent.cs)
		private void InitializeWizard()
		{
            this.pnlSetup = new System.Windows.Forms.Panel();
            this.c36134c92b1ca9a61cdef4f38dca64400 = new System.Windows.Forms.Label();
            this.cc8fca0986a2b4ab7fd7cbb6d78df8f07 = new System.Windows.Forms.CheckBox();
            this.c4d25f61c961b320f6be6ac0e548cf01d = new System.Windows.Forms.CheckBox();
            this.c61df089e9d5780940d8b0697b14cebea = new System.Windows.Forms.RadioButton();
            this.chkDefaultInstance = new System.Windows.Forms.CheckBox();
            this.lblInstance = new System.Windows.Forms.Label();
            this.txtInstance = new System.Windows.Forms.TextBox();
            this.rb_settingdb = new System.Windows.Forms.CheckBox();
            this.cbautoUpdate = new System.Windows.Forms.CheckBox();
            this.lblClientUser = new System.Windows.Forms.Label();
            this.txt_user = new System.Windows.Forms.TextBox();
            this.lblClientPass = new System.Windows.Forms.Label();
            this.txt_pass = new System.Windows.Forms.TextBox();
            this.btnRestore = new System.Windows.Forms.Button();
            this.allCheckBox = new System.Windows.Forms.CheckBox();
            this.dgvPanel = new System.Windows.Forms.Panel();
            this.pnlSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSetup
            // 
            this.pnlSetup.Controls.Add(this.c36134c92b1ca9a61cdef4f38dca64400);
            this.pnlSetup.Controls.Add(this.cc8fca0986a2b4ab7fd7cbb6d78df8f07);
            this.pnlSetup.Controls.Add(this.c4d25f61c961b320f6be6ac0e548cf01d);
            this.pnlSetup.Controls.Add(this.c61df089e9d5780940d8b0697b14cebea);
            this.pnlSetup.Controls.Add(this.chkDefaultInstance);
            this.pnlSetup.Controls.Add(this.lblInstance);
            this.pnlSetup.Controls.Add(this.txtInstance);
            this.pnlSetup.Controls.Add(this.rb_settingdb);
            this.pnlSetup.Controls.Add(this.cbautoUpdate);
            this.pnlSetup.Controls.Add(this.lblClientUser);
            this.pnlSetup.Controls.Add(this.txt_user);
            this.pnlSetup.Controls.Add(this.lblClientPass);
            this.pnlSetup.Controls.Add(this.txt_pass);
            this.pnlSetup.Controls.Add(this.btnRestore);
            this.pnlSetup.Location = new System.Drawing.Point(6, 20);
            this.pnlSetup.Name = "pnlSetup";
            this.pnlSetup.Size = new System.Drawing.Size(188, 357);
            this.pnlSetup.TabIndex = 5;
            // 
            // c36134c92b1ca9a61cdef4f38dca64400 (.NET version)
            // 
            this.c36134c92b1ca9a61cdef4f38dca64400.Location = new System.Drawing.Point(3, 0);
            this.c36134c92b1ca9a61cdef4f38dca64400.Name = "c36134c92b1ca9a61cdef4f38dca64400";
            this.c36134c92b1ca9a61cdef4f38dca64400.Size = new System.Drawing.Size(182, 20);
            this.c36134c92b1ca9a61cdef4f38dca64400.TabIndex = 0;
            // 
            // cc8fca0986a2b4ab7fd7cbb6d78df8f07 (.NET found)
            // 
            this.cc8fca0986a2b4ab7fd7cbb6d78df8f07.AutoCheck = false;
            this.cc8fca0986a2b4ab7fd7cbb6d78df8f07.Location = new System.Drawing.Point(3, 22);
            this.cc8fca0986a2b4ab7fd7cbb6d78df8f07.Name = "cc8fca0986a2b4ab7fd7cbb6d78df8f07";
            this.cc8fca0986a2b4ab7fd7cbb6d78df8f07.Size = new System.Drawing.Size(182, 22);
            this.cc8fca0986a2b4ab7fd7cbb6d78df8f07.TabIndex = 1;
            this.cc8fca0986a2b4ab7fd7cbb6d78df8f07.Text = "دات نت نصب است";
            // 
            // c4d25f61c961b320f6be6ac0e548cf01d (32-bit process)
            // 
            this.c4d25f61c961b320f6be6ac0e548cf01d.AutoCheck = false;
            this.c4d25f61c961b320f6be6ac0e548cf01d.Location = new System.Drawing.Point(3, 44);
            this.c4d25f61c961b320f6be6ac0e548cf01d.Name = "c4d25f61c961b320f6be6ac0e548cf01d";
            this.c4d25f61c961b320f6be6ac0e548cf01d.Size = new System.Drawing.Size(182, 22);
            this.c4d25f61c961b320f6be6ac0e548cf01d.TabIndex = 2;
            this.c4d25f61c961b320f6be6ac0e548cf01d.Text = "برنامه 32 بیتی";
            // 
            // c61df089e9d5780940d8b0697b14cebea (XP)
            // 
            this.c61df089e9d5780940d8b0697b14cebea.Location = new System.Drawing.Point(113, 66);
            this.c61df089e9d5780940d8b0697b14cebea.Name = "c61df089e9d5780940d8b0697b14cebea";
            this.c61df089e9d5780940d8b0697b14cebea.Size = new System.Drawing.Size(72, 22);
            this.c61df089e9d5780940d8b0697b14cebea.TabIndex = 3;
            this.c61df089e9d5780940d8b0697b14cebea.Text = "XP";
            // 
            // chkDefaultInstance
            // 
            this.chkDefaultInstance.Checked = true;
            this.chkDefaultInstance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefaultInstance.Location = new System.Drawing.Point(3, 146);
            this.chkDefaultInstance.Name = "chkDefaultInstance";
            this.chkDefaultInstance.Size = new System.Drawing.Size(182, 22);
            this.chkDefaultInstance.TabIndex = 9;
            this.chkDefaultInstance.Text = "نمونه پیش فرض";
            // 
            // lblInstance
            // 
            this.lblInstance.Location = new System.Drawing.Point(117, 173);
            this.lblInstance.Name = "lblInstance";
            this.lblInstance.Size = new System.Drawing.Size(68, 20);
            this.lblInstance.TabIndex = 10;
            this.lblInstance.Text = "نام نمونه";
            // 
            // txtInstance
            // 
            this.txtInstance.Location = new System.Drawing.Point(3, 170);
            this.txtInstance.Name = "txtInstance";
            this.txtInstance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtInstance.Size = new System.Drawing.Size(112, 23);
            this.txtInstance.TabIndex = 11;
            // 
            // rb_settingdb
            // 
            this.rb_settingdb.Checked = true;
            this.rb_settingdb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb_settingdb.Location = new System.Drawing.Point(3, 198);
            this.rb_settingdb.Name = "rb_settingdb";
            this.rb_settingdb.Size = new System.Drawing.Size(182, 22);
            this.rb_settingdb.TabIndex = 12;
            this.rb_settingdb.Text = "نمایش فهرست پایگاه ها";
            // 
            // cbautoUpdate
            // 
            this.cbautoUpdate.Location = new System.Drawing.Point(3, 220);
            this.cbautoUpdate.Name = "cbautoUpdate";
            this.cbautoUpdate.Size = new System.Drawing.Size(182, 22);
            this.cbautoUpdate.TabIndex = 13;
            this.cbautoUpdate.Text = "بروز رسانی خودکار";
            // 
            // lblClientUser
            // 
            this.lblClientUser.Location = new System.Drawing.Point(117, 249);
            this.lblClientUser.Name = "lblClientUser";
            this.lblClientUser.Size = new System.Drawing.Size(68, 20);
            this.lblClientUser.TabIndex = 14;
            this.lblClientUser.Text = "کاربر برنامه";
            // 
            // txt_user
            // 
            this.txt_user.Location = new System.Drawing.Point(3, 246);
            this.txt_user.Name = "txt_user";
            this.txt_user.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_user.Size = new System.Drawing.Size(112, 23);
            this.txt_user.TabIndex = 15;
            // 
            // lblClientPass
            // 
            this.lblClientPass.Location = new System.Drawing.Point(117, 275);
            this.lblClientPass.Name = "lblClientPass";
            this.lblClientPass.Size = new System.Drawing.Size(68, 20);
            this.lblClientPass.TabIndex = 16;
            this.lblClientPass.Text = "رمز برنامه";
            // 
            // txt_pass
            // 
            this.txt_pass.Location = new System.Drawing.Point(3, 272);
            this.txt_pass.Name = "txt_pass";
            this.txt_pass.PasswordChar = '*';
            this.txt_pass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_pass.Size = new System.Drawing.Size(112, 23);
            this.txt_pass.TabIndex = 17;
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(3, 304);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(182, 25);
            this.btnRestore.TabIndex = 18;
            this.btnRestore.Text = "بازیابی از فایل پشتیبان";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // allCheckBox
            // 
            this.allCheckBox.Location = new System.Drawing.Point(18, 247);
            this.allCheckBox.Name = "allCheckBox";
            this.allCheckBox.Size = new System.Drawing.Size(150, 22);
            this.allCheckBox.TabIndex = 14;
            this.allCheckBox.Text = "انتخاب همه";
            this.allCheckBox.CheckedChanged += new System.EventHandler(this.allCheckBox_CheckedChanged);
            // 
            // dgvPanel
            // 
            this.dgvPanel.AutoScroll = true;
            this.dgvPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPanel.Name = "dgvPanel";
            this.dgvPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dgvPanel.TabIndex = 0;
            // 
            // the pages
            // 
            this.grpConfig.Controls.Add(this.pnlSetup);
            this.pgSync.Controls.Add(this.allCheckBox);
            this.tabPage1.Controls.Add(this.dgvPanel);
            this.dgSchedule.AutoGenerateColumns = false;
            this.colSelected.CellTemplate = new CheckBoxValueCell();
            this.colSelected.TrueValue = Lib.UnScramble("Editarf", 58);
            this.colSelected.FalseValue = "";
            this.pnlSetup.ResumeLayout(false);
            this.pnlSetup.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage pgServer;
		private System.Windows.Forms.GroupBox grpConfig;
		private System.Windows.Forms.Panel pnlServer;
		private System.Windows.Forms.Button cmdSettings;
		private System.Windows.Forms.GroupBox grpMaindb;
		private System.Windows.Forms.RadioButton rdMaindbSQL;
		private System.Windows.Forms.RadioButton rdMaindbINT;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtMaindbPassword;
		private System.Windows.Forms.TextBox txtMaindbLogin;
		private System.Windows.Forms.RadioButton rdMaindbSecuritySQL;
		private System.Windows.Forms.RadioButton rdMaindbSecurityInt;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ComboBox cboMaindDbName;
		private System.Windows.Forms.RadioButton rdMaindbServerAuthDB;
		private System.Windows.Forms.RadioButton rdMaindbServerAuthMaster;
		private System.Windows.Forms.TabPage pgSync;
		private System.Windows.Forms.CheckBox chkIncludeLegacyRuleDesignTime;
		private System.Windows.Forms.CheckBox chkIncludeLegacyRuleRunTime;
		private System.Windows.Forms.CheckBox chkIncludeWebConsoleRuntime;
		private System.Windows.Forms.Button tradeControlButton;
		private System.Windows.Forms.Label lblAddConnection;
		private System.Windows.Forms.DataGridView dgTradeControl;
		private System.Windows.Forms.DataGridViewTextBoxColumn connectionName;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewButtonColumn Edit;
		private System.Windows.Forms.DataGridView dgSchedule;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colSelected;
		private System.Windows.Forms.DataGridViewTextBoxColumn colName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSchedule;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel pnlAfterEventsForeColor;
		private System.ServiceProcess.ServiceController serviceController1;
		private System.ServiceProcess.ServiceController serviceLogGenerator;
		private System.Windows.Forms.Timer EnableTimer;

		private System.Windows.Forms.Panel pnlSetup;
		private System.Windows.Forms.Label c36134c92b1ca9a61cdef4f38dca64400;
		private System.Windows.Forms.CheckBox cc8fca0986a2b4ab7fd7cbb6d78df8f07;
		private System.Windows.Forms.CheckBox c4d25f61c961b320f6be6ac0e548cf01d;
		private System.Windows.Forms.RadioButton c61df089e9d5780940d8b0697b14cebea;
		private System.Windows.Forms.CheckBox chkDefaultInstance;
		private System.Windows.Forms.Label lblInstance;
		private System.Windows.Forms.TextBox txtInstance;
		private System.Windows.Forms.CheckBox rb_settingdb;
		private System.Windows.Forms.CheckBox cbautoUpdate;
		private System.Windows.Forms.Label lblClientUser;
		private System.Windows.Forms.TextBox txt_user;
		private System.Windows.Forms.Label lblClientPass;
		private System.Windows.Forms.TextBox txt_pass;
		private System.Windows.Forms.Button btnRestore;
		private System.Windows.Forms.CheckBox allCheckBox;
		private System.Windows.Forms.Panel dgvPanel;

		// The other files name the designer's controls by the roles they play in the wizard.
		private Button btnNext => btnStart;
		private Button btn_next => btnStart;
		private Button c0ed993fb264695af5f80bd0537275682 => btnStart;
		private Button btn_back => btnBack;
		private TabControl cmbStep => tabControl1;
		private TabControl tcUP => tabControl1;
		private TabControl c95da8feb0e05e45ea1186457c1b84b31 => tabControl1;
		private RadioButton panelAgent => rdMaindbINT;
		private TextBox uid => txtMaindbLogin;
		private TextBox c40155931eb0a3735a6882601ea45f9c9 => txtMaindbLogin;
		private TextBox pwd => txtMaindbPassword;
		private TextBox c2e5f04516025cccef63ac46c2b3b1ccd => txtMaindbPassword;
		private RadioButton IntegritySecurity => rdMaindbSecurityInt;
		private RadioButton c9baf7bfca8472134f1814a648b2db056 => rdMaindbSecurityInt;
		private CheckBox c379f3f8d4c532a05d48bed517b3db994 => chkDefaultInstance;
		private CheckBox c65f132e1382f996a2c67ca2c9b054345 => rb_settingdb;
		private ServiceController msSql1 => serviceController1;
		private ServiceController msSql2 => serviceLogGenerator;
		private ServiceController cfe60b6f4cb2effbd048a125b45060d09 => serviceController1;
		private ServiceController c70b7f7912ab431cf57ddaf6698a3af21 => serviceLogGenerator;
		private DataGridView dgvDatabases => dgSchedule;
		private DataGridView c24065b1d363016c1e308b418e6f18a75 => dgSchedule;
		private DataGridViewCheckBoxColumn colSelect => colSelected;
		private DataGridView dgvPathSetup => dgTradeControl;
		private DataGridView cadeb7fa52fca3b455823ef09764f0c0f => dgTradeControl;
	}
}
