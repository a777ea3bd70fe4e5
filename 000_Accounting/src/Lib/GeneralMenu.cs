using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lib
{
    public static class GeneralMenu
    {
        /// <summary>When a shortcut may run: Enable, Always and Both at any time the form is open;
        /// Win with editing, Web with viewing.</summary>
        public enum Enablity { Always, Enable, Both, Win, Web }

        /// <summary>A form's own shortcut: text, action and keys.</summary>
        public class mnItem
        {
            public delegate bool Condition();

            public string Text;
            public EventHandler Act;
            public Keys ShortCutKeys;
            public Enablity EnableState;
            public Condition EnableCondition;
            public Image Image;
            public string Name;

            public mnItem(string text, EventHandler act, Keys keys, Enablity enablity)
            {
                Text = text; Act = act; ShortCutKeys = keys; EnableState = enablity; EnableCondition = () => true;
            }

            public mnItem(string text, EventHandler act, Keys keys, Condition cond, Image img, string name)
            {
                Text = text; Act = act; ShortCutKeys = keys; EnableState = Enablity.Always; EnableCondition = cond ?? (() => true); Image = img; Name = name;
            }

            /// <summary>True when the item may run on a form whose navigator is (or is not) editing.</summary>
            public bool CanRun(bool editing)
            {
                if (!EnableCondition()) return false;
                switch (EnableState)
                {
                    case Enablity.Win: return editing;
                    case Enablity.Web: return !editing;
                    default: return true;
                }
            }
        }
    }
}
