// Stand-in for Telerik UI for WinForms (not served): fill, border and text primitives painted with GDI+.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls.Primitives
{
    /// <summary>Four-colour fill: BackColor to BackColor2 on the top half, BackColor3 to BackColor4 on the bottom half.</summary>
    public class FillPrimitive : RadElement
    {
        private Color c2 = Color.Empty, c3 = Color.Empty, c4 = Color.Empty;
        public Color BackColor2 { get { return c2; } set { c2 = value; Invalidate(); } }
        public Color BackColor3 { get { return c3; } set { c3 = value; Invalidate(); } }
        public Color BackColor4 { get { return c4; } set { c4 = value; Invalidate(); } }

        protected override void PaintSelf(Graphics g, Rectangle b, Control owner)
        {
            if (b.Width <= 0 || b.Height <= 1) return;
            Color a = BackColor.IsEmpty ? owner.BackColor : BackColor;
            Color a2 = c2.IsEmpty ? a : c2, a3 = c3.IsEmpty ? a2 : c3, a4 = c4.IsEmpty ? a3 : c4;
            var top = new Rectangle(b.X, b.Y, b.Width, b.Height / 2);
            var bottom = new Rectangle(b.X, top.Bottom, b.Width, b.Height - top.Height);
            using (var br = new LinearGradientBrush(new Rectangle(top.X, top.Y, top.Width, top.Height + 1), a, a2, LinearGradientMode.Vertical))
                g.FillRectangle(br, top);
            using (var br = new LinearGradientBrush(new Rectangle(bottom.X, bottom.Y - 1, bottom.Width, bottom.Height + 1), a3, a4, LinearGradientMode.Vertical))
                g.FillRectangle(br, bottom);
        }
    }

    /// <summary>One-pixel border in ForeColor.</summary>
    public class BorderPrimitive : RadElement
    {
        protected override void PaintSelf(Graphics g, Rectangle b, Control owner)
        {
            using (var p = new Pen(ForeColor.IsEmpty ? SystemColors.ControlDark : ForeColor))
                g.DrawRectangle(p, b.X, b.Y, b.Width - 1, b.Height - 1);
        }
    }

    /// <summary>Text drawn at TextAlignment inside its bounds.</summary>
    public class TextPrimitive : RadElement
    {
        protected override void PaintSelf(Graphics g, Rectangle b, Control owner)
        {
            if (string.IsNullOrEmpty(Text)) return;
            TextRenderer.DrawText(g, Text, Font ?? owner.Font, b, ForeColor.IsEmpty ? owner.ForeColor : ForeColor, Flags(TextAlignment));
        }

        internal static TextFormatFlags Flags(ContentAlignment a)
        {
            TextFormatFlags f = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) f |= TextFormatFlags.HorizontalCenter;
            if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Right;
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) f |= TextFormatFlags.VerticalCenter;
            if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Bottom;
            return f;
        }
    }
}
