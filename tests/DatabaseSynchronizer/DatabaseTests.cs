using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DatabaseSynchronizer;
using Xunit;

namespace Tests.DatabaseSynchronizer
{
    [Collection("DatabaseSynchronizer")]
    public class DatabaseTests
    {
        static frmMain OpenConnected(bool checkServer)
        {
            var form = Wizard.Open();
            (checkServer ? Wizard.Get<RadioButton>(form, "rdMaindbINT") : Wizard.Get<RadioButton>(form, "rdMaindbSQL")).Checked = true;
            Wizard.Get<RadioButton>(form, "rdMaindbSecuritySQL").Checked = true;
            Wizard.Get<TextBox>(form, "txtMaindbLogin").Text = Server.User;
            Wizard.Get<TextBox>(form, "txtMaindbPassword").Text = Server.Password;
            return form;
        }

        static string[] Listed(frmMain form)
        {
            return Wizard.Get<DataGridView>(form, "dgSchedule").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["DatabaseName"].Value).ToArray();
        }

        [Fact]
        public void StepZeroMovesOnWithTheRightPasswordOnly()
        {
            var form = OpenConnected(true);
            try
            {
                Wizard.Get<TextBox>(form, "txtMaindbPassword").Text = "wrong";
                var next = Wizard.Get<Button>(form, "btnStart");
                var said = Wizard.Click(next);
                Assert.Equal(new[] { "NameDateA" }, said);
                Assert.Equal(0, Wizard.Get<TabControl>(form, "tabControl1").SelectedIndex);

                Wizard.Get<TextBox>(form, "txtMaindbPassword").Text = Server.Password;
                said = Wizard.Click(next);
                Assert.Empty(said);
                Assert.Equal(1, Wizard.Get<TabControl>(form, "tabControl1").SelectedIndex);
                Assert.Contains("Enterprise", Listed(form));
            }
            finally
            {
                Wizard.Close(form);
                Wizard.ClearSettings();
            }
        }

        [Fact]
        public void TheListKeepsOnlyDatabasesOfThisProgramVersion()
        {
            var db = Server.NewName("ds_list");
            Server.CreateCompanyDb(db);
            var form = OpenConnected(false);
            try
            {
                Server.Query(db, "UPDATE S_BaseSetup SET StrValue = 'accountingweb' WHERE Name = 'LogicProgramVersion'");
                var next = Wizard.Get<Button>(form, "btnStart");
                Assert.Empty(Wizard.Click(next));
                var listed = Listed(form);
                Assert.Contains(db, listed);
                Assert.DoesNotContain("public", listed);
                Assert.DoesNotContain("nateA", listed);
                Assert.DoesNotContain("master", listed);
                Assert.Equal(listed.Distinct().Count(), listed.Length);
                var ticked = Wizard.Get<DataGridViewCheckBoxColumn>(form, "colSelected").TrueValue;
                Assert.All(Wizard.Get<DataGridView>(form, "dgSchedule").Rows.Cast<DataGridViewRow>(), r => Assert.Equal(ticked, r.Cells["colSelected"].Value));

                Server.Query(db, "UPDATE S_BaseSetup SET StrValue = 'OtherWEB' WHERE Name = 'LogicProgramVersion'");
                Assert.Empty(Wizard.Click(Wizard.Get<Button>(form, "btnBack")));
                Assert.Empty(Wizard.Click(next));
                Assert.DoesNotContain(db, Listed(form));
                Assert.Contains("Enterprise", Listed(form));
            }
            finally
            {
                Wizard.Close(form);
                Wizard.ClearSettings();
                Server.DropDb(db);
            }
        }

        [Fact]
        public void TheCheckedDatabaseGetsTheReferenceTablesAndColumns()
        {
            var db = Server.NewName("ds_sync");
            Server.CreateCompanyDb(db);
            Server.Query("public", "DROP TABLE IF EXISTS dbo.DsProbe; DROP TABLE IF EXISTS dbo.DsProbeNew; CREATE TABLE dbo.DsProbe (Id int NOT NULL, Title nvarchar(40) NULL); CREATE TABLE dbo.DsProbeNew (Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, Code nvarchar(10) NOT NULL DEFAULT ('x'), Amount decimal(18, 3) NULL)");
            Server.Query(db, "CREATE TABLE dbo.DsProbe (Id int NOT NULL)");
            var form = OpenConnected(false);
            try
            {
                var next = Wizard.Get<Button>(form, "btnStart");
                Assert.Empty(Wizard.Click(next));
                Wizard.Tick(form, db);
                Assert.Empty(Wizard.Click(next));
                Assert.Equal(2, Wizard.Get<TabControl>(form, "tabControl1").SelectedIndex);

                var watch = Stopwatch.StartNew();
                while (!next.Enabled && watch.Elapsed < TimeSpan.FromSeconds(60))
                    Application.DoEvents();
                Assert.True(next.Enabled);
                Assert.Equal("ExitApc", next.Text);
                var bar = Wizard.Get<Panel>(form, "dgvPanel").Controls.OfType<ProgressBar>().Single();
                Assert.Equal(100, bar.Value);

                var columns = Server.Query(db, "SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE, IS_NULLABLE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME LIKE 'DsProbe%'")
                    .Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).OrderBy(x => x, StringComparer.OrdinalIgnoreCase).ToArray();
                Assert.Equal(new[] { "DsProbe Id int  10 0 NO", "DsProbe Title nvarchar 40   YES", "DsProbeNew Amount decimal  18 3 YES",
                    "DsProbeNew Code nvarchar 10   NO", "DsProbeNew Id int  10 0 NO" }, columns, StringComparer.OrdinalIgnoreCase);

                // the new table takes the program's inserts as the reference does: key numbered, default filled in, key kept
                Server.Query(db, "INSERT INTO dbo.DsProbeNew (Amount) VALUES (1.5); INSERT INTO dbo.DsProbeNew (Amount) VALUES (2.5)");
                Assert.Equal(new[] { "1 x", "2 x" }, Server.Query(db, "SELECT Id, Code FROM dbo.DsProbeNew ORDER BY Id").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
                Assert.ThrowsAny<Exception>(() => Server.Query(db, "INSERT INTO dbo.DsProbeNew (Id, Amount) VALUES (1, 3)"));
            }
            finally
            {
                Wizard.Close(form);
                Wizard.ClearSettings();
                Server.Query("public", "DROP TABLE IF EXISTS dbo.DsProbe; DROP TABLE IF EXISTS dbo.DsProbeNew");
                Server.DropDb(db);
            }
        }
        [Fact]
        public void SettingsSavedOnTheLastStepAreReadBackAtTheNextStart()
        {
            Wizard.ClearSettings();
            var form = OpenConnected(false);
            try
            {
                Wizard.Get<CheckBox>(form, "cbautoUpdate").Checked = true;
                Wizard.Get<TextBox>(form, "txt_user").Text = "client";
                Wizard.Get<TextBox>(form, "txt_pass").Text = "secret";
                var next = Wizard.Get<Button>(form, "btnStart");
                Assert.Empty(Wizard.Click(next));
                Wizard.Tick(form, "Enterprise");
                Wizard.Get<CheckBox>(form, "rb_settingdb").Checked = false;
                Assert.Empty(Wizard.Click(next));
                Assert.Equal(2, Wizard.Get<TabControl>(form, "tabControl1").SelectedIndex);
                var watch = Stopwatch.StartNew();
                while (!next.Enabled && watch.Elapsed < TimeSpan.FromSeconds(60))
                    Application.DoEvents();
                Wizard.Close(form);

                form = Wizard.Open();
                Assert.Equal("client", Wizard.Get<TextBox>(form, "txt_user").Text);
                Assert.Equal("secret", Wizard.Get<TextBox>(form, "txt_pass").Text);
                Assert.False(Wizard.Get<CheckBox>(form, "rb_settingdb").Checked);
                Assert.True(Wizard.Get<CheckBox>(form, "cbautoUpdate").Checked);
                var perDb = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Belbevex\Accounting\Setup\Enterprise");
                Assert.Equal("Enterprise", perDb.GetValue("ClientDatabaseName"));
            }
            finally
            {
                Wizard.Close(form);
                Wizard.ClearSettings();
            }
        }
    }
}
