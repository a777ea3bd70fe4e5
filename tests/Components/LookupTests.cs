using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Components;
using Xunit;

namespace Tests.ComponentsLib
{
    /// <summary>Job 3: the lookup controls and their grid column raise their button events.</summary>
    [Collection("ui")]
    public class LookupTests
    {
        static DataTable People()
        {
            var t = new DataTable();
            t.Columns.Add("Code"); t.Columns.Add("Name");
            t.Rows.Add("101", "علی رضایی"); t.Rows.Add("102", "مریم احمدی"); t.Rows.Add("203", "رضا کریمی");
            return t;
        }

        [Fact]
        public void LookupBoxesSplitTheirValueAndRaiseTheButton()
        {
            var lookup = new TextAndButtonAndLabelControl { Width = 250, RowIndex = 4 };
            var two = new DoubleTextAndButtonAndLableControl { Width = 300 };
            var twoButtons = new TextAndDoubleButtonControl { Width = 200 };
            var calls = new List<string>();
            lookup.OnButtonClick = (v, r) => calls.Add("lookup " + v + " " + r);
            two.OnButtonClick = (v, r) => calls.Add("two " + v);
            twoButtons.OnButtonClick = (v, r) => calls.Add("first " + v);
            twoButtons.OnButton2Click = (v, r) => calls.Add("second " + v);
            using (var ui = new Ui(lookup, two, twoButtons))
            {
                lookup.Text = "101µعلی رضایی";
                Assert.Equal("101", lookup.textbox1.Text);
                Assert.Equal("علی رضایی", lookup.Label1.Text);
                ui.Focus(lookup.textbox1);
                ui.Press(Keys.Add);
                two.Text = "7µکالاµ3";
                Assert.Equal("3", two.textbox2.Text);
                two.With2LableButton = true;
                two.TextBoxWidth = 100;
                two.renderControl();
                int width = two.textbox1.Width;
                two.renderControl();
                Assert.Equal(width, two.textbox1.Width);
                two.button1.PerformClick();
                twoButtons.Text = "X";
                twoButtons.button1.PerformClick();
                twoButtons.button2.PerformClick();
                Assert.Equal(new[] { "lookup 101µعلی رضایی 4", "two 7µکالا", "first X", "second X" }, calls);
            }
        }

        [Fact]
        public void AutoCompleteListsMatchesAndTakesThePick()
        {
            var auto = new AutoCompleteTextAndButtonControl { Width = 250 };
            auto.textbox1.Table = People();
            auto.textbox1.DisplayMember = "Name";
            object added = null;
            auto.OnButtonClick = (v, r) => added = v;
            using (var ui = new Ui(auto))
            {
                ui.Focus(auto.textbox1);
                ui.Type("رض");
                Assert.True(auto.textbox1.sugBox.Visible);
                Assert.Equal(new[] { "علی رضایی", "رضا کریمی" }, auto.textbox1.sugBox.Items.Cast<string>());
                ui.Press(Keys.Down);
                ui.Press(Keys.Down);
                ui.Press(Keys.Enter);
                Assert.Equal("رضا کریمی", auto.Text);
                Assert.False(auto.textbox1.sugBox.Visible);
                ui.Press(Keys.Add);
                Assert.Equal("رضا کریمی", added);
            }
        }

        [Fact]
        public void LookupColumnAsksForAValueOnEnterInAnEmptyCode()
        {
            var table = new DataTable();
            table.Columns.Add("Person");
            table.Rows.Add("101µعلی رضایی");
            table.Rows.Add("");
            var grid = new obneniaDataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false, Width = 400 };
            var col = new obneniaDataGridViewTextAndButtonAndLabelColumn { DataPropertyName = "Person", Width = 200 };
            var asked = new List<string>();
            col.OnButtonClick = (v, r) => asked.Add(v + "@" + r);
            grid.Columns.Add(col);
            grid.DataSource = table;
            using (var ui = new Ui(grid))
            {
                Assert.Equal("101µعلی رضایی", grid.Rows[0].Cells[0].Value);
                ui.Focus(grid);
                grid.CurrentCell = grid.Rows[1].Cells[0];
                grid.BeginEdit(true);
                Application.DoEvents();
                var editor = Assert.IsType<obneniaDataGridViewTextAndButtonAndLabelEditingControl>(grid.EditingControl);
                ui.Focus(editor.textbox1);
                editor.Text = "102µمریم احمدی";
                grid.EndEdit();
                Assert.Equal("102µمریم احمدی", table.Rows[1]["Person"]);
                table.Rows[1]["Person"] = "";
                grid.BeginEdit(true);
                Application.DoEvents();
                ui.Focus(grid.EditingControl);
                ui.Press(Keys.Enter);
                Assert.Equal(new[] { "@1" }, asked);
            }
        }

        [Fact]
        public void ExampleLookupShowsTheNameOfATypedCodeAndItsProDropDownNarrows()
        {
            using (var form = new ComponentsExample.frmExample())
            {
                form.Show();
                Application.DoEvents();
                var lookup = form.Controls.OfType<TextAndButtonAndLabelControl>().Single();
                var auto = form.Controls.OfType<AutoCompleteTextAndButtonControl>().Single();
                Assert.True(lookup.Label1.Visible);
                Assert.True(auto.textbox1.Bottom <= auto.Height && auto.textbox1.Right <= auto.Width);
                lookup.textbox1.Text = "102";
                lookup.button1.PerformClick();
                Assert.Equal("102µمریم احمدی", lookup.Text);
                Assert.True(lookup.Label1.Visible);
                var pro = form.Controls.OfType<obneniaComboBoxPro>().Single();
                pro.Focus();
                Application.DoEvents();
                var m = Message.Create(pro.Handle, 0x102, (System.IntPtr)'1', System.IntPtr.Zero);
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pro, new object[] { m });
                Assert.Equal(2, ((BindingSource)pro.DataSource).Count);
            }
        }

        [Fact]
        public void FieldHostBuildsTheEditorOfItsDataType()
        {
            var field = new UAutoControlNL { Width = 250 };
            using (var ui = new Ui(field))
            {
                field.DataType = "Price";
                Assert.IsType<CalvezaPrice>(field.MainControl);
                field.DataType = "Combo";
                Assert.IsType<obneniaComboBoxPro>(field.MainControl);
                field.DataType = "Bool";
                Assert.IsAssignableFrom<System.Windows.Forms.CheckBox>(field.MainControl);
            }
        }
    }
}
