using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests.DatabaseSynchronizer
{
    [Collection("DatabaseSynchronizer")]
    public class RestoreTests
    {
        [Fact]
        public void ABackupFileIsRestoredAsTheDatabaseOfItsName()
        {
            var source = Server.NewName("ds_bak");
            var target = Server.NewName("ds_restored");
            var bak = Path.Combine(Path.GetTempPath(), target + ".bak");
            Server.CreateCompanyDb(source);
            Server.Query(source, "UPDATE S_BaseSetup SET StrValue = 'restored' WHERE Name = 'LogicProgramVersion'");
            Server.Query("master", "BACKUP DATABASE [" + source + "] TO DISK = @bak", new SqlParameter("@bak", bak));
            var form = Wizard.Open();
            try
            {
                Wizard.Get<RadioButton>(form, "rdMaindbSecuritySQL").Checked = true;
                Wizard.Get<TextBox>(form, "txtMaindbLogin").Text = Server.User;
                Wizard.Get<TextBox>(form, "txtMaindbPassword").Text = Server.Password;
                var said = Choosing(bak, () => Wizard.Click(Wizard.Get<Button>(form, "btnRestore")));
                Assert.Equal(new[] { "پایگاه داده " + target + " بازیابی شد" }, said);
                var version = Server.Query(target, "SELECT StrValue FROM S_BaseSetup WHERE Name = 'LogicProgramVersion'");
                Assert.Equal("restored", version.Rows[0][0]);
            }
            finally
            {
                Wizard.Close(form);
                Server.DropDb(source);
                Server.DropDb(target);
                File.Delete(bak);
            }
        }

        [Fact]
        public void ABrokenBackupFileLeavesTheDatabaseFilesOfItsName()
        {
            var target = Server.NewName("ds_broken");
            var bak = Path.Combine(Path.GetTempPath(), target + ".bak");
            var mdf = Path.GetDirectoryName(bak) + @"\" + target + ".mdf";
            File.WriteAllText(bak, "not a backup");
            File.WriteAllText(mdf, "data");
            var form = Wizard.Open();
            try
            {
                Wizard.Get<RadioButton>(form, "rdMaindbSecuritySQL").Checked = true;
                Wizard.Get<TextBox>(form, "txtMaindbLogin").Text = Server.User;
                Wizard.Get<TextBox>(form, "txtMaindbPassword").Text = Server.Password;
                Choosing(bak, () => Wizard.Click(Wizard.Get<Button>(form, "btnRestore")));
                Assert.Equal("data", File.ReadAllText(mdf));
            }
            finally
            {
                Wizard.Close(form);
                File.Delete(bak);
                File.Delete(mdf);
            }
        }

        /// <summary>Runs the action; the file dialog that opens meanwhile gets the file's name and Open.</summary>
        static List<string> Choosing(string file, Func<List<string>> action)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dialog == null)
                    return;
                timer.Stop();
                var controls = Descendants(dialog).ToList();
                controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                controls.OfType<Button>().First(b => b.Text.Contains("Open")).PerformClick();
            };
            timer.Start();
            try
            {
                return action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in Descendants(c))
                    yield return d;
            }
        }
    }
}
