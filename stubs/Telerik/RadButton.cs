// Stand-in for Telerik UI for WinForms (not served): RadButton, its element tree and the scrollable panel container.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>The button element: children are the fill [0], the text and image [1] and the border [2].</summary>
    public class RadButtonElement : RadElement
    {
        public RadButtonElement()
        {
            ButtonFillElement = new FillPrimitive { BackColor = SystemColors.Control };
            Children.Add(ButtonFillElement);
            Children.Add(new ButtonContentPrimitive());
            Children.Add(new BorderPrimitive());
        }

        public FillPrimitive ButtonFillElement { get; }
    }

    /// <summary>Draws the button's image and text with the button element's ForeColor.</summary>
    internal class ButtonContentPrimitive : RadElement
    {
        protected override void PaintSelf(Graphics g, Rectangle b, Control owner)
        {
            var button = owner as RadButtonBase;
            if (button == null) return;
            Rectangle textBounds = b;
            Image img = button.Image;
            if (img != null)
            {
                Size s = img.Size;
                if (s.Height > b.Height - 2 && s.Height > 0) s = new Size(Math.Max(1, s.Width * (b.Height - 2) / s.Height), Math.Max(1, b.Height - 2));
                Point p = Align(b, s, button.ImageAlignment);
                g.DrawImage(img, new Rectangle(p, s));
            }
            Color fc = Parent != null && !Parent.ForeColor.IsEmpty ? Parent.ForeColor : owner.ForeColor;
            if (!owner.Enabled) fc = SystemColors.GrayText;
            TextRenderer.DrawText(g, owner.Text, owner.Font, textBounds, fc, TextPrimitive.Flags(ContentAlignment.MiddleCenter));
        }

        private static Point Align(Rectangle b, Size s, ContentAlignment a)
        {
            int x = b.X + (b.Width - s.Width) / 2, y = b.Y + (b.Height - s.Height) / 2;
            if ((a & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0) x = b.X + 1;
            if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) x = b.Right - s.Width - 1;
            if ((a & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0) y = b.Y + 1;
            if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) y = b.Bottom - s.Height - 1;
            return new Point(x, y);
        }
    }

    /// <summary>A clickable button: mouse click, Space or PerformClick raise Click.</summary>
    public class RadButtonBase : RadControl
    {
        private Image image;
        private ContentAlignment imageAlignment = ContentAlignment.MiddleLeft;

        public RadButtonBase()
        {
            ButtonElement = new RadButtonElement();
            RootElement.Children.Add(ButtonElement);
            SetStyle(ControlStyles.StandardClick | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Size = new Size(110, 24);
        }

        public RadButtonElement ButtonElement { get; }
        public Image Image { get { return image; } set { image = value; Invalidate(); } }
        public ContentAlignment ImageAlignment { get { return imageAlignment; } set { imageAlignment = value; Invalidate(); } }

        public void PerformClick() { if (Enabled) OnClick(EventArgs.Empty); }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Space && !e.Handled) OnClick(EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanFocus && !Focused) Focus();
            base.OnMouseDown(e);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
    }

    public class RadButton : RadButtonBase { }

    /// <summary>The panel that holds the controls of a scrollable or collapsible panel.</summary>
    public class RadScrollablePanelContainer : Panel
    {
        public RadScrollablePanelContainer() { AutoScroll = true; }
    }

    /// <summary>A panel wrapping one RadScrollablePanelContainer.</summary>
    public class RadScrollablePanel : Panel
    {
        public RadScrollablePanel()
        {
            PanelContainer = new RadScrollablePanelContainer { Dock = DockStyle.Fill };
            Controls.Add(PanelContainer);
        }
        public RadScrollablePanelContainer PanelContainer { get; }
    }
}
