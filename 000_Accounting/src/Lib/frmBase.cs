using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Base of the program's forms. On load it takes the user's rights on the form (its Tag),
    /// fills the form (FillAction) and positions it (SetPositionWithKey). Enter and the arrows
    /// move through ControlArray; the form's own shortcuts run from PrivateShortcuts; the
    /// navigator saves through UpdateAction.
    /// </summary>
    public class frmBase : Form
    {
        /// <summary>How the form was opened; the value is also the navigator move code of the
        /// opening position (see obneniaNavigator.Move): Start opens on the last record,
        /// EditAsBefore on the given one, NewAmaliyati | NewBaseInfo on a new one.</summary>
        [Flags]
        public enum OpenState { EditAsBefore = 0, NewAmaliyati = 1, Start = 2, NewBaseInfo = 4, Dialog = 8, Advance = 16 }

        protected obneniaNavigator navigator;
        public obneniaNavigator Navigator { get { return navigator; } set { navigator = value; } }
        public List<Control> ControlArray = new List<Control>();
        /// <summary>The button that Ctrl+Enter presses (a list form's "Show").</summary>
        public Control ShowButton { get; set; }
        public Permission.CanUser can = new Permission.CanUser();
        public Datum.Organs pdats = new Datum.Organs();
        public Datum.DVCs DVCs { get; set; }
        public List<GeneralMenu.mnItem> PrivateShortcuts = new List<GeneralMenu.mnItem>();
        public List<Datum.SortColumn> SortColumns = new List<Datum.SortColumn>();
        public OpenState xOpenState { get; set; } = OpenState.Start;
        public bool IsLoadingData { get; set; }
        public bool AutoInsertAfterSave { get; set; }
        public bool AllowMaximize { get { return MaximizeBox; } set { MaximizeBox = value; } }
        public bool HasRowInGrid { get; set; }
        /// <summary>When true the user's rights on the form are read from the database on load.</summary>
        public bool CheckSecurity { get; set; } = true;
        public Info.EditionMode ShowEditionMode { get; set; }
        public string SelectedFreportPath { get; set; }
        /// <summary>The report being printed or previewed.</summary>
        public FastReport.Report FReport { get; set; }
        public event EventHandler AfterPrint;

        public virtual void OnAfterPrint(object sender, EventArgs e) { AfterPrint?.Invoke(sender, e); }

        public frmBase()
        {
            RightToLeft = RightToLeft.Yes;
            KeyPreview = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode || Site != null) { base.OnLoad(e); return; }
            try
            {
                if (CheckSecurity) can = Permission.GetCanUser(Tag as string ?? Name);
            }
            catch (Exception ex)
            {
                can = new Permission.CanUser(false, false, false, false, false);
                Error.Handle("دسترسی کاربر خوانده نشد.", ex);
            }
            if (navigator != null) navigator.CanUser = navigator.CanUser & can;
            RelationBindings.Apply(this);
            // Mono binds the controls of a form opened again inside the main window only when they get a context of their own.
            var ctx = new BindingContext();
            Action<Control> give = null;
            give = p => { foreach (Control c in p.Controls) { c.BindingContext = ctx; give(c); } };
            BindingContext = ctx;
            give(this);
            base.OnLoad(e);
            IsLoadingData = true;
            try
            {
                // Lookup tables load here, so a form whose FillAction does not call the base still has them.
                foreach (var o in pdats.Where(o => !o.IsMain)) o.Fill();
                if (FillAction()) SetPositionWithKey();
            }
            catch (Exception ex)
            {
                Error.Handle("بارگذاری فرم انجام نشد.", ex);
            }
            finally { IsLoadingData = false; }
            FocusToFirstControl();
        }

        /// <summary>Loads the form's main tables (the lookups are loaded before it). False stops the opening position.</summary>
        public virtual bool FillAction()
        {
            foreach (var o in pdats.Where(o => o.IsMain)) o.Fill();
            return true;
        }

        /// <summary>Runs a fill; a failure is shown to the user and the form stays open.</summary>
        public void FillAnyWhere(Action fill)
        {
            try { fill(); }
            catch (Exception ex) { Error.Handle("بارگذاری اطلاعات انجام نشد.", ex); }
        }

        /// <summary>Writes the tables of pdats marked main; true when done.</summary>
        public virtual bool UpdateAction(obneniaNavigator.CommandKind kind)
        {
            var mains = pdats.Where(o => o.IsMain).ToList();
            // Deleted child rows go before their master, new master rows before their children.
            if (kind == obneniaNavigator.CommandKind.Delete) mains.Reverse();
            foreach (var o in mains) o.Update();
            return true;
        }

        /// <summary>First position after loading: the navigator's GetX with the open state as move code.</summary>
        protected virtual void SetPositionWithKey()
        {
            if (navigator != null && navigator.GetX != null) navigator.GetX((int)xOpenState);
        }

        static bool CanFocus(Control c) { return c != null && c.Visible && c.Enabled && c.CanSelect; }

        public void FocusToFirstControl()
        {
            var c = ControlArray.FirstOrDefault(CanFocus);
            c?.Select();
        }

        /// <summary>Index in ControlArray of c or of the array member that holds it; -1 when none.</summary>
        int IndexOf(Control c)
        {
            for (; c != null && c != this; c = c.Parent)
            {
                int i = ControlArray.IndexOf(c);
                if (i >= 0) return i;
            }
            return -1;
        }

        /// <summary>Focuses the next usable control of ControlArray after c (the last one stays).</summary>
        public void NextControl(Control c)
        {
            int i = IndexOf(c);
            for (int j = i + 1; j < ControlArray.Count; j++)
                if (CanFocus(ControlArray[j])) { ControlArray[j].Select(); return; }
        }

        /// <summary>Focuses the previous usable control of ControlArray before c (the first one stays).</summary>
        public void PreviousControl(Control c)
        {
            int i = IndexOf(c);
            for (int j = i - 1; j >= 0; j--)
                if (CanFocus(ControlArray[j])) { ControlArray[j].Select(); return; }
        }

        /// <summary>The focused control, inside containers.</summary>
        Control Focused()
        {
            Control c = ActiveControl;
            while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null) c = ((ContainerControl)c).ActiveControl;
            return c;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool editing = navigator != null && navigator.Editable;
            var item = PrivateShortcuts.FirstOrDefault(m => m.ShortCutKeys == keyData && m.ShortCutKeys != Keys.None);
            if (item != null)
            {
                if (item.CanRun(editing)) item.Act(this, EventArgs.Empty);
                return true;
            }
            if (keyData == (Keys.Control | Keys.Enter) && ShowButton != null && ShowButton.Enabled)
            {
                if (ShowButton is IButtonControl) ((IButtonControl)ShowButton).PerformClick(); else ShowButton.Focus();
                return true;
            }
            Control f = Focused();
            if (f != null && IndexOf(f) >= 0 && !(f is DataGridView) && !(f.Parent is DataGridView) && !(f is IDataGridViewEditingControl))
            {
                bool list = f is ComboBox || f is ListBox || f is NumericUpDown || f is UpDownBase || (f.Parent is UpDownBase);
                bool multi = f is TextBoxBase && ((TextBoxBase)f).Multiline;
                if ((keyData == Keys.Enter && !(f is IButtonControl) && !multi) || (keyData == Keys.Down && !list && !multi))
                {
                    NextControl(f);
                    return true;
                }
                if (keyData == (Keys.Shift | Keys.Enter) || (keyData == Keys.Up && !list && !multi))
                {
                    PreviousControl(f);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (navigator != null && navigator.Editable && navigator.AskBeforeSave && e.CloseReason == CloseReason.UserClosing)
            {
                if (MsgLib.Question("تغییرات ذخیره نشده است. فرم بسته شود؟") != DialogResult.Yes) e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}
