using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Import of an .xlsx file through a column map in frmExcelMapper's form (one part per program
    /// column, "xColName,xColFarsi,xDataType,xExcelColName", parts joined by MooChar). The dialog
    /// shows the file's rows as the map reads them; "نگاشت ستون ها" opens frmExcelMapper with the
    /// file's header names, and it opens by itself on loading when the map names no column of the file. On OK
    /// _Maindt holds one column per mapped program column (its type from xDataType) and one row per
    /// row of the file, and the map is kept in the setting Report_Excel_Bank_Credit_Path, which the
    /// payroll document reads for its next import.
    /// </summary>
    public class frmImportExcel : frmBaseDialog
    {
        public DataTable _Maindt = new DataTable();
        public string _MappedCols;

        readonly DataTable xlsDt = new DataTable();
        readonly DataGridView grid = new DataGridView();
        readonly Button btnMap = new Button();
        readonly Label lbFile = new Label();
        readonly Panel top = new Panel();
        readonly Panel bottom = new Panel();
        string error = "";

        public frmImportExcel(string path, string map)
        {
            _MappedCols = map ?? "";
            CheckSecurity = false;
            try
            {
                xlsDt = new Excel().Read(path);
            }
            catch (Exception ex)
            {
                Error.Handle("فایل Excel خوانده نشد.", ex);
            }
            InitializeComponent();
            lbFile.Text = System.IO.Path.GetFileName(path);
            Fill();
        }

        void InitializeComponent()
        {
            SuspendLayout();
            lbFile.Dock = DockStyle.Fill;
            lbFile.TextAlign = ContentAlignment.MiddleRight;
            btnMap.Text = "نگاشت ستون ها";
            btnMap.Dock = DockStyle.Left;
            btnMap.Width = 110;
            btnMap.Click += (s, e) => Map();
            top.Dock = DockStyle.Top;
            top.Height = 30;
            top.Controls.Add(lbFile);
            top.Controls.Add(btnMap);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.DataSource = _Maindt;
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 36;
            btnOk.Location = new Point(8, 5);
            btnOk.Size = new Size(90, 26);
            btnOk.Click += (s, e) => Ok();
            btnCancel.Location = new Point(104, 5);
            btnCancel.Size = new Size(90, 26);
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            bottom.Controls.AddRange(new Control[] { btnOk, btnCancel });
            Controls.Add(grid);
            Controls.Add(top);
            Controls.Add(bottom);
            ClientSize = new Size(720, 440);
            Name = "frmImportExcel";
            Tag = "frmImportExcel";
            Text = "ورود اطلاعات از فایل Excel";
            ControlArray = new List<Control> { grid, btnOk };
            ResumeLayout(false);
        }

        /// <summary>The parts of the map: program column, its caption, its type, the Excel column ("" when unmapped).</summary>
        public static List<string[]> Parts(string map)
        {
            map = (map ?? "").TrimStart('0').Trim();
            if (map == "") return new List<string[]>();
            return map.Split(Util.MooChar).Select(p => p.Split(',')).Select(f => new[] { f[0], f.ElementAtOrDefault(1) ?? "", f.ElementAtOrDefault(2) ?? "", (f.ElementAtOrDefault(3) ?? "").Trim() }).ToList();
        }

        /// <summary>Mapped parts whose Excel column the file has.</summary>
        List<string[]> Mapped() { return Parts(_MappedCols).Where(p => p[3] != "" && xlsDt.Columns.Contains(p[3])).ToList(); }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (xlsDt.Columns.Count == 0) DialogResult = DialogResult.Cancel;
            else if (Mapped().Count == 0) Map();
        }

        /// <summary>frmExcelMapper over the map and the file's header names; OK takes its map.</summary>
        void Map()
        {
            var frm = new frmExcelMapper(_MappedCols, string.Join(",", xlsDt.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            if (frm.ShowDialog() != DialogResult.OK) return;
            _MappedCols = frm._MappedCols;
            Fill();
        }

        /// <summary>Reads the file's rows into _Maindt through the map; the first value that does not fit its column's type is noted in error.</summary>
        void Fill()
        {
            error = "";
            var dt = new DataTable("Excel");
            var parts = Mapped();
            foreach (var p in parts)
                if (!dt.Columns.Contains(p[0]))
                    dt.Columns.Add(p[0], Type.GetType(p[2]) ?? typeof(string)).Caption = p[1];
            if (dt.Columns.Count > 0)
                foreach (DataRow x in xlsDt.Rows)
                {
                    var r = dt.NewRow();
                    foreach (var p in parts)
                        try { r[p[0]] = To(x[p[3]], dt.Columns[p[0]].DataType); }
                        catch (Exception) { if (error == "") error = string.Format("مقدار «{0}» در سطر {1}، ستون «{2}» فایل Excel معتبر نیست.", x[p[3]], xlsDt.Rows.IndexOf(x) + 2, p[3]); }
                    dt.Rows.Add(r);
                }
            _Maindt = dt;
            grid.DataSource = _Maindt;
            foreach (DataGridViewColumn c in grid.Columns)
                if (dt.Columns.Contains(c.DataPropertyName)) c.HeaderText = dt.Columns[c.DataPropertyName].Caption;
        }

        /// <summary>A cell's value in the column's type; an empty cell is DBNull.</summary>
        public static object To(object v, Type t)
        {
            if (v == null || v == DBNull.Value || (v is string && ((string)v).Trim() == "")) return DBNull.Value;
            if (v is string) v = ((string)v).Trim();
            if (t == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
            if (t == typeof(TimeSpan))
                return v is double ? TimeSpan.FromDays((double)v) : v is DateTime ? ((DateTime)v).TimeOfDay : v is TimeSpan ? v : TimeSpan.Parse(v.ToString(), CultureInfo.InvariantCulture);
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }

        void Ok()
        {
            if (_Maindt.Columns.Count == 0) { MsgLib.Alarm("هیچ ستونی از فایل Excel نگاشت نشده است."); return; }
            if (error != "") { MsgLib.Alarm(error); return; }
            Registery.SystemRecord[Registery.SR.Report_Excel_Bank_Credit_Path] = _MappedCols;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
