using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests.DatabaseSynchronizer
{
    [Collection("DatabaseSynchronizer")]
    public class DeployTests
    {
        // What step 1 copies from beside the wizard (its names are the hidden strings, as written).
        static readonly string[] KitFiles = { "ReConfiWCFdll", "MainAccLogdll", "ServiceLogdll", "ExactServicedll", "^_ugh_^Block^ean^", "ExactSettingxml", "ReConfigdll" };
        static readonly string[] KitFolders = { @"\ExactDLL", "@Calculaesfion", "!bcalc571Block" };

        [Fact]
        public void InstallFoldersComeFromTheStoredProgramPath()
        {
            var inst = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ds-inst-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(typeof(Assert).Assembly.Location, Path.Combine(inst, "Accounting.exe"));
            Wizard.ClearSettings();
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Belbevex\Accounting\Setup").SetValue("DataPath", inst);
            var form = Wizard.Open();
            try
            {
                var rows = Wizard.Get<DataGridView>(form, "dgTradeControl").Rows.Cast<DataGridViewRow>().ToList();
                Assert.Single(rows);
                Assert.Equal(inst, rows[0].Cells[0].Value);
                Assert.Equal(System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(Assert).Assembly.Location).FileVersion, rows[0].Cells[1].Value);
                Assert.Equal(inst, Wizard.Get<TextBox>(form, "c40155931eb0a3735a6882601ea45f9c9").Text);
            }
            finally
            {
                Wizard.Close(form);
                Wizard.ClearSettings();
                Directory.Delete(inst, true);
            }
        }

        [Fact]
        public void StepOneCopiesTheProgramFilesSkippingTheExceptedOnesAndBacksUpByMonth()
        {
            var kit = Application.StartupPath;
            var root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ds-" + Guid.NewGuid().ToString("N"))).FullName;
            var inst = Directory.CreateDirectory(Path.Combine(root, "inst")).FullName;
            try
            {
                foreach (var f in KitFiles) File.WriteAllText(kit + f, f);
                foreach (var d in KitFolders) Directory.CreateDirectory(kit + d);
                File.WriteAllText(kit + @"\ExactDLL\a.dll", "new");
                File.WriteAllText(kit + @"\ExactDLL\Accounting.exe", "new");
                File.WriteAllText(kit + @"\ExactDLL\Accounting.exe.config", "new");
                File.WriteAllText(kit + "@Calculaesfion/calc.cfg", "new");
                File.WriteAllText(kit + "@Calculaesfion/calc2.cfg", "new");
                File.WriteAllText(inst + @"\Accounting.exe.config", "kept");
                File.WriteAllText(inst + "@daum13CalculaterID" + "calc.cfg", "old");

                var form = Wizard.Open();
                Wizard.Get<RadioButton>(form, "rdMaindbSQL").Checked = true;
                Wizard.Get<CheckBox>(form, "rb_settingdb").Checked = false;
                Wizard.Get<DataGridView>(form, "dgTradeControl").Rows.Add(inst, "", null);
                var next = Wizard.Get<Button>(form, "btnStart");
                Assert.Empty(Wizard.Click(next));
                Assert.Equal(1, Wizard.Get<TabControl>(form, "tabControl1").SelectedIndex);
                var said = Wizard.Click(next);

                Assert.Equal(new[] { "Ifall yoheror copirn kod.eufd d.eufd " }, said);
                Assert.Equal(2, Wizard.Get<TabControl>(form, "tabControl1").SelectedIndex);
                Assert.Equal("new", File.ReadAllText(Path.Combine(inst, "a.dll")));
                Assert.Equal("new", File.ReadAllText(Path.Combine(inst, "Accounting.exe")));
                Assert.Equal("kept", File.ReadAllText(Path.Combine(inst, "Accounting.exe.config")));
                var pc = new PersianCalendar();
                var month = inst + "AdditionalDebugdllDirecttry" + pc.GetYear(DateTime.Now) + "_" + pc.GetMonth(DateTime.Now).ToString("00");
                Assert.Equal("old", File.ReadAllText(Path.Combine(month, "calc.cfg")));
                Assert.False(File.Exists(Path.Combine(month, "calc2.cfg")));
                Assert.Equal("old", File.ReadAllText(inst + "@daum13CalculaterID" + "calc.cfg"));
                Assert.Equal("new", File.ReadAllText(inst + "@daum13CalculaterID" + "calc2.cfg"));
                Assert.Equal("ExactServicedll", File.ReadAllText(inst + "@Logpath" + "ExactService.exe"));

                Assert.True(Wizard.Get<Button>(form, "btnStart").Enabled);
                Assert.Equal("ExitApc", next.Text);
                Wizard.Close(form);
            }
            finally
            {
                foreach (var f in KitFiles) File.Delete(kit + f);
                foreach (var d in KitFolders) if (Directory.Exists(kit + d)) Directory.Delete(kit + d, true);
                Directory.Delete(root, true);
                Wizard.ClearSettings();
            }
        }
    }
}
