using System;
using System.IO;
using System.Windows.Forms;
using DatabaseSynchronizer;
using Microsoft.Win32;
using Xunit;

namespace Tests.DatabaseSynchronizer
{
    [Collection("DatabaseSynchronizer")]
    public class WizardTests
    {
        [Fact]
        public void OnLoadTheFormShowsVersionDateAndMachineFacts()
        {
            var form = Wizard.Open();
            try
            {
                Assert.Contains("Accounting", form.Text);
                Assert.StartsWith(".Net Framework 4", Wizard.Get<Label>(form, "c36134c92b1ca9a61cdef4f38dca64400").Text);
                Assert.True(Wizard.Get<CheckBox>(form, "cc8fca0986a2b4ab7fd7cbb6d78df8f07").Checked);
                Assert.Equal(Environment.Is64BitOperatingSystem, Wizard.Get<RadioButton>(form, "c9baf7bfca8472134f1814a648b2db056").Checked);
                Assert.Equal("1433", Wizard.Get<TextBox>(form, "c2e5f04516025cccef63ac46c2b3b1ccd").Text);
                Assert.Equal(0, Wizard.Get<TabControl>(form, "tabControl1").SelectedIndex);
                Assert.False(Wizard.Get<Button>(form, "btnBack").Enabled);
            }
            finally
            {
                Wizard.Close(form);
            }
        }

        [Fact]
        public void LeavingAsksFirstAndStaysOnNo()
        {
            var form = Wizard.Open();
            var asked = Wizard.Answering(DialogResult.No, () => Wizard.Get<Button>(form, "btnClose").PerformClick());
            Assert.Equal(new[] { "UNREADABLE_4" }, asked);
            Assert.True(form.Visible);
            Wizard.Close(form);
        }
    }
}
