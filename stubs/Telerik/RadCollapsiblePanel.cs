// Stand-in for Telerik UI for WinForms (not served): RadCollapsiblePanel, a header strip over a panel that collapses and expands.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public enum RadDirection { Up, Down }
    public enum RadVerticalAlignment { Top, Bottom }

    public class CollapsiblePanelHeaderElement : RadElement
    {
        public CollapsiblePanelHeaderElement()
        {
            HeaderButtonElement = new RadElement();
            HeaderTextElement = new TextPrimitive { TextAlignment = ContentAlignment.MiddleLeft };
            Children.Add(HeaderButtonElement);
            Children.Add(HeaderTextElement);
        }
        public RadElement HeaderButtonElement { get; }
        public TextPrimitive HeaderTextElement { get; }
    }

    public class CollapsiblePanelElement : RadElement
    {
        public CollapsiblePanelElement() { HeaderElement = new CollapsiblePanelHeaderElement(); }
        public CollapsiblePanelHeaderElement HeaderElement { get; }
        public RadVerticalAlignment VerticalHeaderAlignment { get; set; } = RadVerticalAlignment.Top;
    }

    /// <summary>
    /// A header strip and a content panel (ControlsContainer holding PanelContainer). Collapsing hides the
    /// content and, unless docked to fill, shrinks the height to the header; expanding restores it.
    /// The header's expand button (when visible) toggles on click.
    /// </summary>
    public class RadCollapsiblePanel : RadControl
    {
        public const int HeaderHeight = 22;
        private bool expanded = true;
        private int expandedHeight;
        private bool showHeaderLine = true;
        private RadDirection direction = RadDirection.Down;

        public RadCollapsiblePanel()
        {
            CollapsiblePanelElement = new CollapsiblePanelElement();
            RootElement.Children.Add(CollapsiblePanelElement);
            ControlsContainer = new RadScrollablePanel();
            Controls.Add(ControlsContainer);
            Size = new Size(200, 150);
            expandedHeight = Height;
            LayoutContent();
        }

        public CollapsiblePanelElement CollapsiblePanelElement { get; }
        public RadScrollablePanel ControlsContainer { get; }
        public RadScrollablePanelContainer PanelContainer => ControlsContainer.PanelContainer;
        public ImageList ImageList { get; set; }
        public bool ShowHeaderLine { get { return showHeaderLine; } set { showHeaderLine = value; Invalidate(); } }
        public bool EnableAnimation { get; set; }
        public bool EnableGestures { get; set; }
        public Rectangle OwnerBoundsCache { get; set; }
        public string HeaderText { get { return CollapsiblePanelElement.HeaderElement.HeaderTextElement.Text; } set { CollapsiblePanelElement.HeaderElement.HeaderTextElement.Text = value; } }
        public RadDirection ExpandDirection { get { return direction; } set { direction = value; LayoutContent(); } }

        public event EventHandler Expanded;
        public event EventHandler Collapsed;

        public bool IsExpanded
        {
            get { return expanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        public void Expand()
        {
            if (expanded) return;
            expanded = true;
            ControlsContainer.Visible = true;
            if (Dock != DockStyle.Fill) Height = expandedHeight;
            LayoutContent();
            Invalidate();
            Expanded?.Invoke(this, EventArgs.Empty);
        }

        public void Collapse()
        {
            if (!expanded) return;
            expandedHeight = Height;
            expanded = false;
            ControlsContainer.Visible = false;
            if (Dock != DockStyle.Fill) Height = HeaderHeight;
            Invalidate();
            Collapsed?.Invoke(this, EventArgs.Empty);
        }

        public void ToggleExpandCollapse() { IsExpanded = !IsExpanded; }

        private bool HeaderAtBottom => direction == RadDirection.Up || CollapsiblePanelElement.VerticalHeaderAlignment == RadVerticalAlignment.Bottom;

        private Rectangle HeaderBounds =>
            HeaderAtBottom && expanded ? new Rectangle(0, Height - HeaderHeight, Width, HeaderHeight) : new Rectangle(0, 0, Width, HeaderHeight);

        private void LayoutContent()
        {
            if (ControlsContainer == null) return;
            int h = Math.Max(0, Height - HeaderHeight);
            ControlsContainer.Bounds = HeaderAtBottom ? new Rectangle(0, 0, Width, h) : new Rectangle(0, HeaderHeight, Width, h);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (expanded) LayoutContent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (CollapsiblePanelElement.Visibility != ElementVisibility.Visible) return;
            Rectangle h = HeaderBounds;
            var header = CollapsiblePanelElement.HeaderElement;
            using (var b = new SolidBrush(BackColor.A == 0 ? SystemColors.Control : BackColor)) e.Graphics.FillRectangle(b, h);
            int textLeft = 4;
            if (header.HeaderButtonElement.Visibility == ElementVisibility.Visible)
            {
                bool pointsDown = expanded == HeaderAtBottom;
                int cx = h.X + 10, cy = h.Y + h.Height / 2;
                Point[] arrow = pointsDown
                    ? new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) }
                    : new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) };
                using (var b = new SolidBrush(ForeColor)) e.Graphics.FillPolygon(b, arrow);
                textLeft = 22;
            }
            TextRenderer.DrawText(e.Graphics, HeaderText, Font, new Rectangle(h.X + textLeft, h.Y, h.Width - textLeft - 4, h.Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | (RightToLeft == RightToLeft.Yes ? TextFormatFlags.Right : TextFormatFlags.Left));
            if (showHeaderLine)
                using (var p = new Pen(SystemColors.ControlDark))
                    e.Graphics.DrawLine(p, h.X, HeaderAtBottom ? h.Top : h.Bottom - 1, h.Right, HeaderAtBottom ? h.Top : h.Bottom - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanFocus) Focus();
            base.OnMouseDown(e);
            if (HeaderBounds.Contains(e.Location))
            {
                CollapsiblePanelElement.RaiseMouseDown(e);
                if (CollapsiblePanelElement.HeaderElement.HeaderButtonElement.Visibility == ElementVisibility.Visible)
                    ToggleExpandCollapse();
            }
        }
    }
}
