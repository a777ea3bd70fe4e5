using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// The "Show" button of the list forms: a flat button in custom colours that lights up while
    /// it has the focus (unless NotChangeBakColorOnFocus) and returns to its colour when the
    /// focus leaves (unless NotChangeBakColorOnLeave).
    /// </summary>
    public class obneniaShowButton : Button, ISupportInitialize
    {
        Color backColorCustom = SystemColors.Control;
        Color borderColorCustom = SystemColors.ControlDark;
        Color foreColorCustom = SystemColors.ControlText;

        public obneniaShowButton()
        {
            FlatStyle = FlatStyle.Flat;
            ApplyColors(false);
        }

        public Color BackColorCustom { get { return backColorCustom; } set { backColorCustom = value; ApplyColors(Focused); } }
        public Color BorderColorCustom { get { return borderColorCustom; } set { borderColorCustom = value; ApplyColors(Focused); } }
        public Color ForeColorCustom { get { return foreColorCustom; } set { foreColorCustom = value; ApplyColors(Focused); } }
        /// <summary>A second caption line under Text; empty for none.</summary>
        public string buttomText { get; set; } = "";
        public bool NotChangeBakColorOnFocus { get; set; }
        public bool NotChangeBakColorOnLeave { get; set; }

        void ApplyColors(bool focused)
        {
            BackColor = focused ? SystemColors.GradientActiveCaption : backColorCustom;
            ForeColor = foreColorCustom;
            FlatAppearance.BorderColor = borderColorCustom;
        }

        protected override void OnEnter(EventArgs e)
        {
            if (!NotChangeBakColorOnFocus) ApplyColors(true);
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!NotChangeBakColorOnLeave) ApplyColors(false);
            base.OnLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!string.IsNullOrEmpty(buttomText))
                TextRenderer.DrawText(e.Graphics, buttomText, Font, new Rectangle(0, Height / 2, Width, Height / 2), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        public void BeginInit() { }

        public void EndInit() { ApplyColors(Focused); }
    }
}
