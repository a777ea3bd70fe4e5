using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>Makes the program's forms by name (the form's Tag, which is its class name).</summary>
    public static class ShowForms
    {
        public enum Which { Dynamic = 1, History = 2, All = 3 }

        public static Type FindFormType(string formName)
        {
            return typeof(ShowForms).Assembly.GetTypes().FirstOrDefault(t => t.Name == formName && typeof(Form).IsAssignableFrom(t) && !t.IsAbstract);
        }

        /// <summary>Opens the posted voucher article_ in the main window (nothing when the build has no voucher viewer).</summary>
        public static void ShowArticle(int article_)
        {
            var f = GetForm("frmArticleView", new object[] { article_ });
            if (f == null) return;
            f.MdiParent = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.IsMdiContainer);
            f.Show();
        }

        /// <summary>A new instance of the form named formName, built with args; null when the build has no such form.</summary>
        public static Form GetForm(string formName, object[] args = null)
        {
            Type t = FindFormType(formName);
            if (t == null) return null;
            return (Form)Activator.CreateInstance(t, args ?? new object[0]);
        }
    }
}
