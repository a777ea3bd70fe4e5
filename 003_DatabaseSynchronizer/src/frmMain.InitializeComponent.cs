using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ServiceProcess;

namespace DatabaseSynchronizer
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pgServer = new System.Windows.Forms.TabPage();
            this.grpConfig = new System.Windows.Forms.GroupBox();
            this.pnlServer = new System.Windows.Forms.Panel();
            this.cmdSettings = new System.Windows.Forms.Button();
            this.grpMaindb = new System.Windows.Forms.GroupBox();
            this.rdMaindbSQL = new System.Windows.Forms.RadioButton();
            this.rdMaindbINT = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMaindbPassword = new System.Windows.Forms.TextBox();
            this.txtMaindbLogin = new System.Windows.Forms.TextBox();
            this.rdMaindbSecuritySQL = new System.Windows.Forms.RadioButton();
            this.rdMaindbSecurityInt = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cboMaindDbName = new System.Windows.Forms.ComboBox();
            this.rdMaindbServerAuthDB = new System.Windows.Forms.RadioButton();
            this.rdMaindbServerAuthMaster = new System.Windows.Forms.RadioButton();
            this.pgSync = new System.Windows.Forms.TabPage();
            this.chkIncludeLegacyRuleDesignTime = new System.Windows.Forms.CheckBox();
            this.chkIncludeLegacyRuleRunTime = new System.Windows.Forms.CheckBox();
            this.chkIncludeWebConsoleRuntime = new System.Windows.Forms.CheckBox();
            this.tradeControlButton = new System.Windows.Forms.Button();
            this.lblAddConnection = new System.Windows.Forms.Label();
            this.dgTradeControl = new System.Windows.Forms.DataGridView();
            this.connectionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Edit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgSchedule = new System.Windows.Forms.DataGridView();
            this.colSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSchedule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlAfterEventsForeColor = new System.Windows.Forms.Panel();
            this.serviceController1 = new System.ServiceProcess.ServiceController();
            this.serviceLogGenerator = new System.ServiceProcess.ServiceController();
            this.EnableTimer = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.pgServer.SuspendLayout();
            this.grpConfig.SuspendLayout();
            this.pnlServer.SuspendLayout();
            this.grpMaindb.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.pgSync.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTradeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSchedule)).BeginInit();
            this.pnlAfterEventsForeColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnStart.Location = new System.Drawing.Point(239, 417);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(86, 24);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "OK";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.Location = new System.Drawing.Point(147, 418);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(86, 24);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnShowLerts_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.pgServer);
            this.tabControl1.Controls.Add(this.pgSync);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(634, 412);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tcUP_SelectedIndexChanged);
            // 
            // pgServer
            // 
            this.pgServer.BackColor = System.Drawing.Color.Transparent;
            this.pgServer.BackgroundImage = global::DatabaseSynchronizer.Properties.Resources._1_copy;
            this.pgServer.Controls.Add(this.grpConfig);
            this.pgServer.Location = new System.Drawing.Point(4, 5);
            this.pgServer.Name = "pgServer";
            this.pgServer.Size = new System.Drawing.Size(626, 403);
            this.pgServer.TabIndex = 5;
            this.pgServer.Text = "tabPage4";
            // 
            // grpConfig
            // 
            this.grpConfig.Controls.Add(this.pnlServer);
            this.grpConfig.Location = new System.Drawing.Point(15, 8);
            this.grpConfig.Name = "grpConfig";
            this.grpConfig.Size = new System.Drawing.Size(599, 383);
            this.grpConfig.TabIndex = 9;
            this.grpConfig.TabStop = false;
            this.grpConfig.Text = "Configuration";
            // 
            // pnlServer
            // 
            this.pnlServer.Controls.Add(this.cmdSettings);
            this.pnlServer.Controls.Add(this.grpMaindb);
            this.pnlServer.Controls.Add(this.groupBox1);
            this.pnlServer.Controls.Add(this.groupBox5);
            this.pnlServer.Location = new System.Drawing.Point(198, 22);
            this.pnlServer.Name = "pnlServer";
            this.pnlServer.Size = new System.Drawing.Size(375, 333);
            this.pnlServer.TabIndex = 4;
            // 
            // cmdSettings
            // 
            this.cmdSettings.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdSettings.Location = new System.Drawing.Point(10, 294);
            this.cmdSettings.Name = "cmdSettings";
            this.cmdSettings.Size = new System.Drawing.Size(141, 25);
            this.cmdSettings.TabIndex = 5;
            this.cmdSettings.Text = "Configure Settings Location";
            this.cmdSettings.UseVisualStyleBackColor = true;
            // 
            // grpMaindb
            // 
            this.grpMaindb.Controls.Add(this.rdMaindbSQL);
            this.grpMaindb.Controls.Add(this.rdMaindbINT);
            this.grpMaindb.Location = new System.Drawing.Point(10, 10);
            this.grpMaindb.Name = "grpMaindb";
            this.grpMaindb.Size = new System.Drawing.Size(354, 58);
            this.grpMaindb.TabIndex = 0;
            this.grpMaindb.TabStop = false;
            this.grpMaindb.Text = "Server";
            // 
            // rdMaindbSQL
            // 
            this.rdMaindbSQL.AutoSize = true;
            this.rdMaindbSQL.Location = new System.Drawing.Point(185, 24);
            this.rdMaindbSQL.Name = "rdMaindbSQL";
            this.rdMaindbSQL.Size = new System.Drawing.Size(60, 20);
            this.rdMaindbSQL.TabIndex = 2;
            this.rdMaindbSQL.Text = "Microsoft SQL Server";
            // 
            // rdMaindbINT
            // 
            this.rdMaindbINT.AutoSize = true;
            this.rdMaindbINT.Checked = true;
            this.rdMaindbINT.Location = new System.Drawing.Point(251, 24);
            this.rdMaindbINT.Name = "rdMaindbINT";
            this.rdMaindbINT.Size = new System.Drawing.Size(89, 20);
            this.rdMaindbINT.TabIndex = 0;
            this.rdMaindbINT.TabStop = true;
            this.rdMaindbINT.Text = "Embedded Database";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtMaindbPassword);
            this.groupBox1.Controls.Add(this.txtMaindbLogin);
            this.groupBox1.Controls.Add(this.rdMaindbSecuritySQL);
            this.groupBox1.Controls.Add(this.rdMaindbSecurityInt);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(10, 134);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 139);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Authentication Type";
            // 
            // txtMaindbPassword
            // 
            this.txtMaindbPassword.Enabled = false;
            this.txtMaindbPassword.Location = new System.Drawing.Point(6, 109);
            this.txtMaindbPassword.Name = "txtMaindbPassword";
            this.txtMaindbPassword.PasswordChar = '*';
            this.txtMaindbPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMaindbPassword.Size = new System.Drawing.Size(165, 23);
            this.txtMaindbPassword.TabIndex = 3;
            // 
            // txtMaindbLogin
            // 
            this.txtMaindbLogin.Enabled = false;
            this.txtMaindbLogin.Location = new System.Drawing.Point(6, 77);
            this.txtMaindbLogin.Name = "txtMaindbLogin";
            this.txtMaindbLogin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMaindbLogin.Size = new System.Drawing.Size(165, 23);
            this.txtMaindbLogin.TabIndex = 2;
            // 
            // rdMaindbSecuritySQL
            // 
            this.rdMaindbSecuritySQL.AutoSize = true;
            this.rdMaindbSecuritySQL.Location = new System.Drawing.Point(197, 50);
            this.rdMaindbSecuritySQL.Name = "rdMaindbSecuritySQL";
            this.rdMaindbSecuritySQL.Size = new System.Drawing.Size(140, 20);
            this.rdMaindbSecuritySQL.TabIndex = 1;
            this.rdMaindbSecuritySQL.Text = "SQL";
            this.rdMaindbSecuritySQL.UseVisualStyleBackColor = true;
            this.rdMaindbSecuritySQL.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // rdMaindbSecurityInt
            // 
            this.rdMaindbSecurityInt.AutoSize = true;
            this.rdMaindbSecurityInt.Checked = true;
            this.rdMaindbSecurityInt.Location = new System.Drawing.Point(189, 24);
            this.rdMaindbSecurityInt.Name = "rdMaindbSecurityInt";
            this.rdMaindbSecurityInt.Size = new System.Drawing.Size(148, 20);
            this.rdMaindbSecurityInt.TabIndex = 0;
            this.rdMaindbSecurityInt.TabStop = true;
            this.rdMaindbSecurityInt.Text = "Windows";
            this.rdMaindbSecurityInt.UseVisualStyleBackColor = true;
            this.rdMaindbSecurityInt.CheckedChanged += new System.EventHandler(this.RadioButton2_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(177, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Password";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(180, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Username";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cboMaindDbName);
            this.groupBox5.Controls.Add(this.rdMaindbServerAuthDB);
            this.groupBox5.Controls.Add(this.rdMaindbServerAuthMaster);
            this.groupBox5.Location = new System.Drawing.Point(10, 70);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(354, 58);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Database";
            // 
            // cboMaindDbName
            // 
            this.cboMaindDbName.Enabled = false;
            this.cboMaindDbName.FormattingEnabled = true;
            this.cboMaindDbName.Location = new System.Drawing.Point(6, 23);
            this.cboMaindDbName.Name = "cboMaindDbName";
            this.cboMaindDbName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboMaindDbName.Size = new System.Drawing.Size(168, 24);
            this.cboMaindDbName.TabIndex = 2;
            // 
            // rdMaindbServerAuthDB
            // 
            this.rdMaindbServerAuthDB.AutoSize = true;
            this.rdMaindbServerAuthDB.Location = new System.Drawing.Point(180, 24);
            this.rdMaindbServerAuthDB.Name = "rdMaindbServerAuthDB";
            this.rdMaindbServerAuthDB.Size = new System.Drawing.Size(65, 20);
            this.rdMaindbServerAuthDB.TabIndex = 1;
            this.rdMaindbServerAuthDB.Text = "Other Databases";
            // 
            // rdMaindbServerAuthMaster
            // 
            this.rdMaindbServerAuthMaster.AutoSize = true;
            this.rdMaindbServerAuthMaster.Checked = true;
            this.rdMaindbServerAuthMaster.Location = new System.Drawing.Point(263, 24);
            this.rdMaindbServerAuthMaster.Name = "rdMaindbServerAuthMaster";
            this.rdMaindbServerAuthMaster.Size = new System.Drawing.Size(77, 20);
            this.rdMaindbServerAuthMaster.TabIndex = 0;
            this.rdMaindbServerAuthMaster.TabStop = true;
            this.rdMaindbServerAuthMaster.Text = "Master";
            // 
            // pgSync
            // 
            this.pgSync.BackColor = System.Drawing.Color.Transparent;
            this.pgSync.BackgroundImage = global::DatabaseSynchronizer.Properties.Resources._1_copy;
            this.pgSync.Controls.Add(this.chkIncludeLegacyRuleDesignTime);
            this.pgSync.Controls.Add(this.chkIncludeLegacyRuleRunTime);
            this.pgSync.Controls.Add(this.chkIncludeWebConsoleRuntime);
            this.pgSync.Controls.Add(this.tradeControlButton);
            this.pgSync.Controls.Add(this.lblAddConnection);
            this.pgSync.Controls.Add(this.dgTradeControl);
            this.pgSync.Controls.Add(this.dgSchedule);
            this.pgSync.Location = new System.Drawing.Point(4, 5);
            this.pgSync.Name = "pgSync";
            this.pgSync.Size = new System.Drawing.Size(617, 403);
            this.pgSync.TabIndex = 6;
            this.pgSync.Text = "tabPage6";
            // 
            // chkIncludeLegacyRuleDesignTime
            // 
            this.chkIncludeLegacyRuleDesignTime.AutoSize = true;
            this.chkIncludeLegacyRuleDesignTime.Checked = true;
            this.chkIncludeLegacyRuleDesignTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeLegacyRuleDesignTime.Location = new System.Drawing.Point(227, 6);
            this.chkIncludeLegacyRuleDesignTime.Name = "chkIncludeLegacyRuleDesignTime";
            this.chkIncludeLegacyRuleDesignTime.Size = new System.Drawing.Size(246, 20);
            this.chkIncludeLegacyRuleDesignTime.TabIndex = 13;
            this.chkIncludeLegacyRuleDesignTime.Text = "Legacy Designer Approach";
            this.chkIncludeLegacyRuleDesignTime.UseVisualStyleBackColor = true;
            // 
            // chkIncludeLegacyRuleRunTime
            // 
            this.chkIncludeLegacyRuleRunTime.AutoSize = true;
            this.chkIncludeLegacyRuleRunTime.Location = new System.Drawing.Point(18, 6);
            this.chkIncludeLegacyRuleRunTime.Name = "chkIncludeLegacyRuleRunTime";
            this.chkIncludeLegacyRuleRunTime.Size = new System.Drawing.Size(174, 20);
            this.chkIncludeLegacyRuleRunTime.TabIndex = 12;
            this.chkIncludeLegacyRuleRunTime.Text = "Legacy Rule Approach";
            this.chkIncludeLegacyRuleRunTime.UseVisualStyleBackColor = true;
            // 
            // chkIncludeWebConsoleRuntime
            // 
            this.chkIncludeWebConsoleRuntime.AutoSize = true;
            this.chkIncludeWebConsoleRuntime.Location = new System.Drawing.Point(488, 6);
            this.chkIncludeWebConsoleRuntime.Name = "chkIncludeWebConsoleRuntime";
            this.chkIncludeWebConsoleRuntime.Size = new System.Drawing.Size(91, 20);
            this.chkIncludeWebConsoleRuntime.TabIndex = 11;
            this.chkIncludeWebConsoleRuntime.Text = "Data Sync Sync";
            this.chkIncludeWebConsoleRuntime.UseVisualStyleBackColor = true;
            // 
            // tradeControlButton
            // 
            this.tradeControlButton.Location = new System.Drawing.Point(257, 244);
            this.tradeControlButton.Name = "tradeControlButton";
            this.tradeControlButton.Size = new System.Drawing.Size(38, 28);
            this.tradeControlButton.TabIndex = 10;
            this.tradeControlButton.Text = "Add";
            this.tradeControlButton.UseVisualStyleBackColor = true;
            this.tradeControlButton.Click += new System.EventHandler(this.BtnSearchFolder_Click);
            // 
            // lblAddConnection
            // 
            this.lblAddConnection.AutoSize = true;
            this.lblAddConnection.Location = new System.Drawing.Point(297, 250);
            this.lblAddConnection.Name = "lblAddConnection";
            this.lblAddConnection.Size = new System.Drawing.Size(285, 16);
            this.lblAddConnection.TabIndex = 9;
            this.lblAddConnection.Text = "Add a new connection";
            // 
            // dgTradeControl
            // 
            this.dgTradeControl.AllowUserToAddRows = false;
            this.dgTradeControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTradeControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.connectionName,
            this.dataGridViewTextBoxColumn1,
            this.Edit});
            this.dgTradeControl.Location = new System.Drawing.Point(18, 275);
            this.dgTradeControl.Name = "dgTradeControl";
            this.dgTradeControl.RowHeadersVisible = false;
            this.dgTradeControl.Size = new System.Drawing.Size(583, 103);
            this.dgTradeControl.TabIndex = 8;
            // 
            // connectionName
            // 
            this.connectionName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.connectionName.HeaderText = "Name";
            this.connectionName.Name = "connectionName";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Description";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // Edit
            // 
            this.Edit.HeaderText = "Action";
            this.Edit.Name = "Edit";
            // 
            // dgSchedule
            // 
            this.dgSchedule.AllowUserToAddRows = false;
            this.dgSchedule.ColumnHeadersHeight = 25;
            this.dgSchedule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelected,
            this.colName,
            this.colSchedule,
            this.colDescription});
            this.dgSchedule.Location = new System.Drawing.Point(18, 32);
            this.dgSchedule.Name = "dgSchedule";
            this.dgSchedule.RowHeadersVisible = false;
            this.dgSchedule.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgSchedule.Size = new System.Drawing.Size(583, 201);
            this.dgSchedule.TabIndex = 6;
            // 
            // colSelected
            // 
            this.colSelected.DataPropertyName = "Selected";
            this.colSelected.HeaderText = "Select";
            this.colSelected.Name = "colSelected";
            this.colSelected.Width = 50;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "Name";
            this.colName.Name = "DatabaseName";
            // 
            // colSchedule
            // 
            this.colSchedule.DataPropertyName = "PublicDataName";
            this.colSchedule.HeaderText = "Schedule";
            this.colSchedule.Name = "colSchedule";
            this.colSchedule.Width = 250;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Width = 110;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.BackgroundImage = global::DatabaseSynchronizer.Properties.Resources._1_copy;
            this.tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(626, 403);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "tabPage1";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(342, 418);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 24);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pnlAfterEventsForeColor
            // 
            this.pnlAfterEventsForeColor.BackColor = System.Drawing.Color.Transparent;
            this.pnlAfterEventsForeColor.Controls.Add(this.btnStart);
            this.pnlAfterEventsForeColor.Controls.Add(this.btnBack);
            this.pnlAfterEventsForeColor.Controls.Add(this.btnClose);
            this.pnlAfterEventsForeColor.Controls.Add(this.tabControl1);
            this.pnlAfterEventsForeColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAfterEventsForeColor.Location = new System.Drawing.Point(0, 0);
            this.pnlAfterEventsForeColor.Name = "pnlAfterEventsForeColor";
            this.pnlAfterEventsForeColor.Size = new System.Drawing.Size(635, 454);
            this.pnlAfterEventsForeColor.TabIndex = 7;
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DatabaseSynchronizer.Properties.Resources._2;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(635, 454);
            this.Controls.Add(this.pnlAfterEventsForeColor);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL Server Synchronizer™ Version {0}";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.Setup_Load);
            this.tabControl1.ResumeLayout(false);
            this.pgServer.ResumeLayout(false);
            this.grpConfig.ResumeLayout(false);
            this.pnlServer.ResumeLayout(false);
            this.grpMaindb.ResumeLayout(false);
            this.grpMaindb.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.pgSync.ResumeLayout(false);
            this.pgSync.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTradeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSchedule)).EndInit();
            this.pnlAfterEventsForeColor.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
