using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DatabaseSynchronizer;
using Microsoft.Win32;

namespace Tests.DatabaseSynchronizer
{
    /// <summary>Opens frmMain as Program.Main does and works its controls, answering its message boxes.</summary>
    static class Wizard
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public const string SettingsKey = @"SOFTWARE\Belbevex";

        public static frmMain Open()
        {
            var form = new frmMain();
            Answering(DialogResult.OK, () =>
            {
                form.Show();
                Application.DoEvents();
            });
            return form;
        }

        /// <summary>Closes without the leave question (the flag the auto-update run uses).</summary>
        public static void Close(frmMain form)
        {
            typeof(frmMain).GetField("_blockAutoUpdate", Any).SetValue(form, true);
            form.Close();
            form.Dispose();
        }

        public static T Get<T>(object target, string name)
        {
            var type = target as Type ?? target.GetType();
            var obj = target is Type ? null : target;
            var field = type.GetField(name, Any);
            if (field != null)
                return (T)field.GetValue(obj);
            return (T)type.GetProperty(name, Any).GetValue(obj);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, Any).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs the action; every message box that opens meanwhile is answered and its text kept.</summary>
        public static List<string> Answering(DialogResult answer, Action action)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    seen.Add(box.GetType().GetField("msgbox_text", Any)?.GetValue(box) as string ?? box.Text);
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>Clicks the button; message boxes it opens are answered OK and their texts returned.</summary>
        public static List<string> Click(Button button)
        {
            return Answering(DialogResult.OK, button.PerformClick);
        }

        /// <summary>Ticks only the listed databases of step 1, clicking each check box that differs, as the user does.</summary>
        public static void Tick(frmMain form, params string[] databases)
        {
            var grid = Get<DataGridView>(form, "dgSchedule");
            var column = Get<DataGridViewCheckBoxColumn>(form, "colSelected");
            foreach (DataGridViewRow row in grid.Rows)
                if (Equals(row.Cells[column.Index].Value, column.TrueValue) != databases.Contains((string)row.Cells["DatabaseName"].Value))
                    Call(grid, "OnCellContentClick", new DataGridViewCellEventArgs(column.Index, row.Index));
        }

        public static void ClearSettings()
        {
            if (Registry.LocalMachine.OpenSubKey(SettingsKey) != null)
                Registry.LocalMachine.DeleteSubKeyTree(SettingsKey);
        }
    }
}
