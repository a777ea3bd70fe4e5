using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.ComponentsLib
{
    /// <summary>
    /// Shows controls on a form under Xvfb and feeds them keys the way the message loop does:
    /// PreProcessControlMessage (PreviewKeyDown, ProcessCmdKey, dialog keys), then the focused control's WndProc.
    /// Message boxes that open meanwhile are closed and their text kept in Messages.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_CHAR = 0x102;
        static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        public readonly Form Form;
        public readonly List<string> Messages = new List<string>();
        private readonly Timer closer = new Timer { Interval = 50 };

        public Ui(params Control[] controls)
        {
            Form = new Form { Width = 700, Height = 400 };
            int y = 5;
            foreach (var c in controls)
            {
                if (c.Location.IsEmpty && c.Dock == DockStyle.None) { c.Top = y; c.Left = 5; }
                y = Math.Max(y, c.Bottom + 5);
                Form.Controls.Add(c);
            }
            Form.Controls.Add(new TextBox { Name = "other", Top = 340, Left = 5 });
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f != Form && f.Modal)
                    {
                        Messages.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string).Where(t => !string.IsNullOrEmpty(t))));
                        f.Close();
                    }
            };
            closer.Start();
            Form.Show();
            Form.Activate();
            Application.DoEvents();
        }

        public Control Other => Form.Controls["other"];

        public static Control FocusedIn(Control c)
        {
            foreach (Control x in c.Controls) { var r = FocusedIn(x); if (r != null) return r; }
            return c.Focused ? c : null;
        }

        public Control Focused => FocusedIn(Form);

        public void Focus(Control c) { c.Focus(); Application.DoEvents(); }

        void Send(int msg, int wparam)
        {
            Control c = Focused ?? Form;
            var m = Message.Create(c.Handle, msg, (IntPtr)wparam, IntPtr.Zero);
            if (c.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed) WndProc.Invoke(c, new object[] { m });
            Application.DoEvents();
        }

        /// <summary>Presses and releases a key; the character keys also send their character.</summary>
        public void Press(Keys key, char ch = '\0')
        {
            Send(WM_KEYDOWN, (int)key);
            if (ch != '\0') Send(WM_CHAR, ch);
            Send(WM_KEYUP, (int)key);
        }

        /// <summary>Types text: digits and Latin letters with their key codes, anything else as a character only.</summary>
        public void Type(string text)
        {
            foreach (char ch in text)
            {
                Keys k = ch >= '0' && ch <= '9' ? Keys.D0 + (ch - '0')
                    : ch >= 'a' && ch <= 'z' ? Keys.A + (ch - 'a')
                    : ch == '+' ? Keys.Add : ch == '-' ? Keys.Subtract : ch == '.' ? Keys.OemPeriod : Keys.None;
                if (k == Keys.None) Send(WM_CHAR, ch); else Press(k, ch);
            }
        }

        /// <summary>Mouse down, up and click at a point of the control (its middle by default).</summary>
        public void Click(Control c, System.Drawing.Point? at = null)
        {
            var p = at ?? new System.Drawing.Point(c.Width / 2, c.Height / 2);
            var m = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            var up = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
            var click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            var e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            m.Invoke(c, new object[] { e });
            up.Invoke(c, new object[] { e });
            click.Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.AutoValidate = AutoValidate.Disable;
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
            closer.Stop();
            closer.Dispose();
        }
    }
}
