using System.Data;
using System.Windows.Forms;
using Components;
using Xunit;

namespace Tests.ComponentsLib
{
    /// <summary>Job 4: the multi-column drop-downs filter as the user types.</summary>
    [Collection("ui")]
    public class ComboTests
    {
        static BindingSource People()
        {
            var t = new DataTable();
            t.Columns.Add("Code"); t.Columns.Add("Name"); t.Columns.Add("City");
            t.Rows.Add("101", "علی رضایی", "تهران"); t.Rows.Add("102", "مریم احمدی", "شیراز"); t.Rows.Add("203", "رضا کریمی", "تبریز");
            return new BindingSource(t, null);
        }

        [Fact]
        public void ComboFiltersOnEveryWordOverNameAndCode()
        {
            var combo = new MultiColumnComboBox(new System.ComponentModel.Container()) { Width = 200, DisplayMember2 = "Code" };
            var pro = new obneniaComboBoxPro(new System.ComponentModel.Container()) { Width = 200, DisplayMember2 = "Code", DisplayMember3 = "City" };
            var people = People();
            var people2 = People();
            combo.DataSource = people; combo.DisplayMember = "Name"; combo.ValueMember = "Code";
            pro.DataSource = people2; pro.DisplayMember = "Name"; pro.ValueMember = "Code";
            using (var ui = new Ui(combo, pro))
            {
                ui.Focus(combo);
                ui.Type("رض");
                Assert.Equal(2, people.Count);
                ui.Type(" ک");
                Assert.Single(people);
                Assert.Equal("رضا کریمی", ((DataRowView)people[0])["Name"]);

                ui.Focus(pro);
                ui.Type("10");
                Assert.Equal(2, people2.Count);
                ui.Type("x");
                Assert.Empty(people2);
                ui.Press(Keys.Back, '\b');
                Assert.Equal(2, people2.Count);
            }
        }

        [Fact]
        public void RadComboPicksTheRowTypedAndShowsItsGrid()
        {
            var combo = new obneniaMultiColumnComboBox(new System.ComponentModel.Container()) { Width = 200, DisplayMember = "Name" };
            combo.DataSource = ((DataTable)People().DataSource);
            using (var ui = new Ui(combo))
            {
                Assert.Equal(3, combo.EditorControl.RowCount);
                Assert.False(combo.EditorControl.ShowColumnHeaders);
                ui.Focus(combo);
                ui.Type("م");
                Assert.Equal(1, combo.SelectedIndex);
                Assert.Equal("مریم احمدی", combo.Text);
            }
        }
    }
}
