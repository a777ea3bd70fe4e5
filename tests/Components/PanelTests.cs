using System.Drawing;
using System.Windows.Forms;
using Components;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests.ComponentsLib
{
    /// <summary>Job 6: the menu panel, its buttons and the check buttons.</summary>
    [Collection("ui")]
    public class PanelTests
    {
        [Fact]
        public void PanelTogglesAndItsButtonsMarkTheChosenOne()
        {
            var host = new RadScrollablePanel { Size = new Size(300, 250) };
            var panel = new CollapsiblePanel { Dock = DockStyle.Top, Height = 120 };
            var b1 = new obneniaRadButton { Name = "b1", Text = "کالا", Location = new Point(5, 5) };
            var b2 = new obneniaRadButton { Name = "b2", Text = "اشخاص", Location = new Point(5, 40) };
            panel.PanelContainer.Controls.AddRange(new Control[] { b1, b2 });
            host.PanelContainer.Controls.Add(panel);
            int clicks = 0;
            b2.Click += (s, e) => clicks++;
            using (var ui = new Ui(host))
            {
                Assert.True(panel.IsExpanded);
                ui.Click(panel, new Point(10, panel.Height - 5));
                Assert.False(panel.IsExpanded);
                ui.Focus(panel);
                ui.Press(Keys.Space);
                Assert.True(panel.IsExpanded);

                ui.Focus(b1);
                Assert.Equal("f", b1.AccessibleName);
                ui.Click(b2);
                ui.Press(Keys.Space);
                Assert.Equal(2, clicks);
                Assert.Equal("f", b2.AccessibleName);
                Assert.Equal("", b1.AccessibleName);
                Assert.Same(b2, panel.CurControl);
            }
        }

        [Fact]
        public void CheckButtonsActAsOneChoice()
        {
            var cash = new obneniaRadCheckBox { Name = "cash", Text = "نقدی", Location = new Point(5, 5) };
            var credit = new obneniaRadCheckBox { Name = "credit", Text = "نسیه", Location = new Point(120, 5) };
            using (var ui = new Ui(cash, credit))
            {
                ui.Focus(cash);
                Assert.True(cash.Checked);
                ui.Focus(credit);
                Assert.True(credit.Checked);
                Assert.False(cash.Checked);
            }
        }
    }
}
