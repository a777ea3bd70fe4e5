using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Lib;
using Xunit;

namespace Tests.Accounting
{
    /// <summary>The navigator and frmBase rules the forms rest on: positioning, rights, required fields, the save path.</summary>
    public class FrameworkTests : IClassFixture<AccountingDb>
    {
        readonly AccountingDb db;
        public FrameworkTests(AccountingDb db)
        {
            this.db = db;
            db.Messages.Clear();
            db.Answer = DialogResult.Yes;
            if (Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tPerson")) == 0)
                db.Exec("INSERT INTO dbo.tPerson (xCode, xFullName, xIsActive) VALUES ('10', 'e', 1), ('20', 'd', 1), ('30', 'c', 0), ('40', 'b', 1), ('50', 'a', 1)");
        }

        DataRow Position(string where, string order, obneniaNavigator.Move move, int x_, string sortValue = "")
        {
            var nav = new obneniaNavigator { MaintblName = "tPerson" };
            return DataTier.GetTableData(nav.GetfxCommand(where, order, (int)move, x_.ToString(), sortValue), CommandType.Text).Rows[0];
        }

        int Key(string code) { return Convert.ToInt32(db.Scalar("SELECT x_ FROM dbo.tPerson WHERE xCode = @c", new SqlParameter("@c", code))); }

        [Fact]
        public void Positioning_MovesWithinTheFilteredOrderedRecords()
        {
            // Active persons ordered by code: 10, 20, 40, 50.
            string w = "xIsActive = 1";
            var r = Position(w, "x_", obneniaNavigator.Move.First, Key("40"));
            Assert.Equal(new object[] { 4, 3L, Key("40") }, new[] { Convert.ToInt32(r["xCount"]), Convert.ToInt64(r["xPos"]), r["x_"] });
            Assert.Equal(Key("50"), Position(w, "x_", obneniaNavigator.Move.Next, Key("40"))["x_"]);
            Assert.Equal(Key("50"), Position(w, "x_", obneniaNavigator.Move.Next, Key("50"))["x_"]);
            Assert.Equal(Key("20"), Position(w, "Order by x_", obneniaNavigator.Move.Previous, Key("40"))["x_"]);
            Assert.Equal(Key("10"), Position(w, "x_", obneniaNavigator.Move.Previous, Key("10"))["x_"]);
            Assert.Equal(Key("10"), Position(w, "x_", obneniaNavigator.Move.Begin, -1)["x_"]);
            Assert.Equal(Key("50"), Position(w, "x_", obneniaNavigator.Move.Last, -1)["x_"]);

            // A record outside the filter is not found: no row, position 0.
            r = Position(w, "x_", obneniaNavigator.Move.First, Key("30"));
            Assert.Equal(DBNull.Value, r["x_"]);
            Assert.Equal(0L, Convert.ToInt64(r["xPos"]));
            // A new record comes after the last.
            Assert.Equal(5L, Convert.ToInt64(Position(w, "x_", obneniaNavigator.Move.Invention, Key("40"))["xPos"]));
        }

        [Fact]
        public void Positioning_FollowsTheOrderInEachCallingConvention()
        {
            // By name descending-by-code: 10:e 20:d 40:b 50:a; ordered by name: a(50), b(40), d(20), e(10).
            Assert.Equal(Key("20"), Position("xIsActive = 1", "Order by xFullName", obneniaNavigator.Move.Next, Key("40"), "xFullName")["x_"]);
            Assert.Equal(Key("40"), Position("xIsActive = 1", "Order by xFullName, x_", obneniaNavigator.Move.Next, Key("50"), "'a'")["x_"]);
            Assert.Equal(Key("50"), Position("", "xCode DESC", obneniaNavigator.Move.Begin, -1)["x_"]);
            Assert.Equal(5, Convert.ToInt32(Position(null, "", obneniaNavigator.Move.Last, -1)["xCount"]));
        }

        [Fact]
        public void Rights_AdministratorHasAll_OtherUsersOnlyTheirRowsOnTheForm()
        {
            Assert.True(Permission.GetCanUser("anything").CanDelete);
            db.Exec("INSERT INTO dbo.tUser (xUserName, xIsAdmin) VALUES ('clerk', 0)");
            int clerk = Convert.ToInt32(db.Scalar("SELECT x_ FROM dbo.tUser WHERE xUserName = 'clerk'"));
            db.Exec("INSERT INTO dbo.tUserPermission (xUser_, xFormName, xCanShow, xCanUpdate, xCanInsert, xCanDelete, xCanPrint) VALUES (@u, 'frmSalaryRulesInYear', 1, 1, 0, 0, 1)", new SqlParameter("@u", clerk));
            int admin = Util.xCurUser_;
            try
            {
                Util.xCurUser_ = clerk;
                var can = Permission.GetCanUser("frmSalaryRulesInYear");
                Assert.True(can.CanShow && can.CanUpdate && can.CanPrint);
                Assert.False(can.CanInsert || can.CanDelete);
                Assert.False(Permission.GetCanUser("SalaryAgentSummaryInMonth").CanShow);
                using (var main = new global::Accounting.frmMain())
                {
                    Assert.Null(main.OpenForm("SalaryAgentSummaryInMonth"));
                    Assert.Single(db.Messages);
                }
            }
            finally { Util.xCurUser_ = admin; }
        }

        [Fact]
        public void Navigator_ButtonsFollowPositionEditModeAndRights()
        {
            var t = new DataTable();
            t.Columns.Add("x_", typeof(int));
            t.Rows.Add(1); t.Rows.Add(2);
            var nav = new obneniaNavigator { Bindingsrc = new BindingSource { DataSource = t } };
            nav.SetEnablityButtons();
            Assert.Equal(1, nav.Position);
            Assert.False(nav.EnablePrevious);
            Assert.True(nav.EnableNext && nav.EnableInsert && nav.EnableEdit && nav.EnableDelete);
            Assert.False(nav.EnableSave);

            nav.CanUser = nav.CanUser & new Permission.CanUser(true, true, false, false, true);
            Assert.False(nav.EnableInsert || nav.EnableDelete);
            nav.btnInsert_Click(null, null);
            Assert.False(nav.Editable);
            Assert.Equal(2, t.Rows.Count);

            nav.Editable = true;
            Assert.True(nav.EnableSave);
            Assert.False(nav.EnableEdit || nav.EnableNext);

            nav.BeforeEditableChange += (s, e) => e.Cancel = true;
            nav.Editable = false;
            Assert.True(nav.Editable);

            // A detail strip of a record being edited adds a line and stays in edit mode on it.
            var lines = new obneniaNavigator { Bindingsrc = new BindingSource { DataSource = t }, State = obneniaNavigator.NavigatorState.Detail };
            lines.Editable = true;
            Assert.True(lines.EnableInsert);
            lines.btnInsert_Click(null, null);
            Assert.True(lines.Editable);
            Assert.Equal(3, lines.Count);
            Assert.Equal(3, lines.Position);
        }

        [Fact]
        public void RequiredFields_CancelTheSaveOnAnEmptyOrEmptyValueCell()
        {
            var t = new DataTable();
            t.Columns.Add("xName", typeof(string));
            t.Columns.Add("xAmount", typeof(decimal));
            t.Rows.Add("x", 5m);
            var bs = new BindingSource { DataSource = t };
            var dvcs = new Datum.DVCs {
                new Datum.DVC(bs, "نام", t.Columns["xName"], false, true),
                new Datum.DVC(bs, "مقدار", t.Columns["xAmount"], false, false, 0)
            };
            var e = new CancelEventArgs();
            Datum.SetDVC(dvcs, bs, e);
            Assert.False(e.Cancel);

            t.Rows[0]["xAmount"] = 0m;
            Datum.SetDVC(dvcs, bs, e);
            Assert.True(e.Cancel);
            Assert.Contains("مقدار", db.Messages.Single());

            t.Rows[0]["xAmount"] = 1m;
            t.Rows[0]["xName"] = " ";
            e = new CancelEventArgs();
            Datum.SetDVC(dvcs, bs, e);
            Assert.True(e.Cancel);

            e = new CancelEventArgs();
            dvcs[0].AllowEmpty = true;
            Datum.SetDVC(dvcs, bs, e);
            Datum.SetDVC(null, bs, e);
            Assert.False(e.Cancel);
        }

        /// <summary>A form saving tPerson through a main loader, as frmBase's default save does.</summary>
        class PersonForm : frmBase
        {
            public readonly DataSet ds = new DataSet();
            public readonly BindingSource bs = new BindingSource();
            public readonly obneniaNavigator nav = new obneniaNavigator();
            public readonly TextBox tbName = new TextBox(), tbCode = new TextBox(), tbHidden = new TextBox { Visible = false }, tbLast = new TextBox();
            public SqlDataAdapter da;

            public PersonForm(string updateSql)
            {
                da = new SqlDataAdapter("SELECT x_, xCode, xFullName FROM dbo.tPerson ORDER BY x_", new SqlConnection());
                da.UpdateCommand = new SqlCommand(updateSql, new SqlConnection());
                da.UpdateCommand.Parameters.Add("@xFullName", SqlDbType.NVarChar, 200, "xFullName");
                da.UpdateCommand.Parameters.Add("@x_", SqlDbType.Int, 4, "x_");
                var t = ds.Tables.Add("tPerson");
                t.Columns.Add("x_", typeof(int));
                t.Columns.Add("xCode", typeof(string));
                t.Columns.Add("xFullName", typeof(string));
                pdats.Add(new Datum.Organ(ds, "tPerson", da, true));
                Tag = "frmPerson";
                bs.DataSource = ds; bs.DataMember = "tPerson";
                nav.Bindingsrc = bs; nav.ds = ds;
                Navigator = nav;
                tbName.DataBindings.Add("Text", bs, "xFullName");
                Controls.AddRange(new Control[] { nav, tbCode, tbName, tbHidden, tbLast });
                ControlArray = new System.Collections.Generic.List<Control> { tbCode, tbName, tbHidden, tbLast };
            }
        }

        [Fact]
        public void Save_WritesThroughTheMainLoaders_AndARefusedOrFailedSaveStaysInEditMode()
        {
            using (var f = new PersonForm("UPDATE dbo.tPerson SET xFullName = @xFullName WHERE x_ = @x_"))
            {
                f.Show();
                Application.DoEvents();
                Assert.Equal(5, f.ds.Tables[0].Rows.Count);
                Assert.Equal(5, f.nav.Count);
                Assert.Same(f.tbCode, f.ActiveControl);

                f.nav.Editable = true;
                f.nav["xFullName"] = "saved";
                bool refuse = true, after = false;
                f.nav.BeforeSave += (s, e) => e.Cancel = refuse;
                f.nav.AfterSave += (s, e) => after = true;
                Assert.False(f.nav.Save());
                Assert.True(f.nav.Editable);

                refuse = false;
                Assert.True(f.nav.Save());
                Assert.False(f.nav.Editable);
                Assert.True(after);
                Assert.Equal("saved", db.Scalar("SELECT xFullName FROM dbo.tPerson WHERE xCode = '10'"));

                // A box set in code before the save reaches the row, as .NET's end of edit takes it.
                f.nav.Editable = true;
                f.nav.BeforeSave += (s, e) => f.tbName.Text = "from the box";
                Assert.True(f.nav.Save());
                Assert.Equal("from the box", db.Scalar("SELECT xFullName FROM dbo.tPerson WHERE xCode = '10'"));
            }
            using (var f = new PersonForm("UPDATE dbo.tPerson SET xNoSuchColumn = @xFullName WHERE x_ = @x_"))
            {
                f.Show();
                Application.DoEvents();
                f.nav.Editable = true;
                f.nav["xFullName"] = "lost";
                Assert.False(f.nav.Save());
                Assert.True(f.nav.Editable);
                Assert.Single(db.Messages);
                Assert.Equal("from the box", db.Scalar("SELECT xFullName FROM dbo.tPerson WHERE xCode = '10'"));
            }
        }

        [Fact]
        public void FocusOrder_EnterAndArrowsSkipHiddenControls_AndStopAtTheEnds()
        {
            using (var f = new PersonForm("UPDATE dbo.tPerson SET xFullName = @xFullName WHERE x_ = @x_"))
            {
                f.Show();
                Application.DoEvents();
                f.NextControl(f.tbCode);
                Assert.Same(f.tbName, f.ActiveControl);
                f.NextControl(f.tbName);
                Assert.Same(f.tbLast, f.ActiveControl);
                f.NextControl(f.tbLast);
                Assert.Same(f.tbLast, f.ActiveControl);
                f.PreviousControl(f.tbLast);
                Assert.Same(f.tbName, f.ActiveControl);
                f.tbName.Enabled = false;
                f.PreviousControl(f.tbLast);
                Assert.Same(f.tbCode, f.ActiveControl);
            }
        }
    }
}
