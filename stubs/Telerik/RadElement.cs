// Stand-in for Telerik UI for WinForms (not served): the element tree and base control, drawn with plain GDI+.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Collapsed }
    public enum RadAutoSizeMode { Auto }
    public enum RadFitToSizeMode { FitToParentContent }

    /// <summary>A visual element inside a RadControl; changing it repaints the owning control.</summary>
    public class RadElement
    {
        private ElementVisibility visibility = ElementVisibility.Visible;
        private Color foreColor = Color.Empty, backColor = Color.Empty;
        private Font font;
        private string text = "";
        private Size size = Size.Empty;

        public RadElement() { Children = new RadElementCollection(this); }

        public RadElementCollection Children { get; }
        public RadElement Parent { get; internal set; }
        internal Control OwnerControl;

        public Control ElementTreeControl
        {
            get { for (RadElement e = this; e != null; e = e.Parent) if (e.OwnerControl != null) return e.OwnerControl; return null; }
        }

        public ElementVisibility Visibility { get { return visibility; } set { visibility = value; Invalidate(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Invalidate(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Invalidate(); } }
        public Font Font { get { return font; } set { font = value; Invalidate(); } }
        public string Text { get { return text; } set { text = value ?? ""; Invalidate(); } }
        public Size Size { get { return size; } set { size = value; Invalidate(); } }
        public Size MinSize { get; set; }
        public bool AutoSize { get; set; } = true;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public RadFitToSizeMode FitToSizeMode { get; set; }

        public event MouseEventHandler MouseDown;
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }

        public void Invalidate() { ElementTreeControl?.Invalidate(); }

        /// <summary>Paints this element and its visible children into bounds.</summary>
        public virtual void Paint(Graphics g, Rectangle bounds, Control owner)
        {
            if (visibility != ElementVisibility.Visible) return;
            PaintSelf(g, bounds, owner);
            foreach (RadElement child in Children)
                child.Paint(g, child.size.IsEmpty || child.AutoSize ? bounds : new Rectangle(bounds.Location, child.size), owner);
        }

        protected virtual void PaintSelf(Graphics g, Rectangle bounds, Control owner) { }
    }

    public class RadElementCollection : Collection<RadElement>
    {
        private readonly RadElement owner;
        public RadElementCollection(RadElement owner) { this.owner = owner; }
        protected override void InsertItem(int index, RadElement item) { item.Parent = owner; base.InsertItem(index, item); owner.Invalidate(); }
    }

    public class RootRadElement : RadElement { }

    /// <summary>Base of the controls: a WinForms control holding a RootElement tree that it paints.</summary>
    public class RadControl : Control, ISupportInitialize
    {
        private bool loaded;

        public RadControl()
        {
            RootElement = new RootRadElement { OwnerControl = this };
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
        }

        public RootRadElement RootElement { get; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        /// <summary>Raised once, when the control first gets its window.</summary>
        protected virtual void OnLoad(Size desiredSize) { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!loaded) { loaded = true; OnLoad(Size); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RootElement.Paint(e.Graphics, ClientRectangle, this);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        /// <summary>Setting the font it already has changes nothing and raises no FontChanged.</summary>
        public override Font Font
        {
            get { return base.Font; }
            set { if (value != null && value.Equals(base.Font)) return; base.Font = value; }
        }
    }
}

namespace Telerik.WinControls.Enumerations
{
    /// <summary>Placeholder so that the namespace named in a using line exists.</summary>
    internal static class NamespaceDoc { }
}

namespace Telerik.WinControls.RadTextBoxItems
{
    /// <summary>Placeholder so that the namespace named in a using line exists.</summary>
    internal static class NamespaceDoc { }
}
