/*
 * Extends a Telerik RadButton with an extra bottom-centred text element and a colour scheme driven
 * by input events. The stored custom colours are written into the button's fill and border
 * primitives, which are found by fixed child positions under RootElement. Focus, mouse and
 * Space-key handlers move the fill between a light yellow gradient, a stronger orange one while
 * pressed, and the stored back colour on leave, and two flags can suppress parts of this. An
 * AccessibleName of "f" marks the button as current, and a click takes that mark and any custom
 * back colour away from the other buttons in the surrounding scrollable panels.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace Components
{
    public class obneniaRadButton : RadButton
    {
        /// <summary>
        /// Second text element drawn on top of the button's own content; its text is exposed
        /// through buttomText.
        /// </summary>
        private Telerik.WinControls.Primitives.TextPrimitive x = new TextPrimitive();
        /// <summary>
        /// Stored back colour; ResetBackColor reapplies it, so it is the colour the button returns
        /// to after leave or mouse-out.
        /// </summary>
        private Color bc = Color.FromArgb(240, 244, 244);
        private Color fc = Color.FromArgb(122, 122, 142);
        private Color brc = Color.FromArgb(122, 122, 142);
        private bool ncobl = false;
        public bool NotChangeBakColorOnFocus { get; set; }
        
        public obneniaRadButton()
        {
            // AutoSize is off so that OnSizeChanged controls the element's size, keeping the text
            // anchored at the bottom centre.
            x.AutoSize = false;
            x.TextAlignment = ContentAlignment.BottomCenter;
            x.AutoSizeMode = RadAutoSizeMode.Auto;
            x.FitToSizeMode = RadFitToSizeMode.FitToParentContent;
            x.ForeColor = Color.FromArgb(122, 122, 142);
            x.Font = new Font("TimesNewRoman", 8, FontStyle.Regular);
            RootElement.Children.Add(x);
            
            this.GotFocus += new EventHandler(RadButton_GotFocus);
            this.Leave += new EventHandler(RadButton_Leave);
            this.MouseDown += new MouseEventHandler(RadButton_MouseDown);
            this.MouseUp += new MouseEventHandler(obneniaRadButton_MouseUp);
            this.KeyDown += new KeyEventHandler(RadButton_KeyDown);
            this.KeyUp += new KeyEventHandler(RadButton_KeyUp);
            this.MouseEnter += new EventHandler(obneniaRadButton_MouseEnter);
            this.MouseLeave += new EventHandler(obneniaRadButton_MouseLeave);
            // Applies the default back colour to the fill primitive so the gradient matches bc
            // from the start.
            BackColorCustom = bc;
        }
        
        private void obneniaRadButton_MouseLeave(object sender, EventArgs e)
        {
            // Hover colouring is controlled by NotChangeBakColorOnLeave, not by
            // NotChangeBakColorOnFocus.
            if(!NotChangeBakColorOnLeave)
                ResetBackColor(sender);
        }

        private void obneniaRadButton_MouseEnter(object sender, EventArgs e)
        {
            if(!NotChangeBakColorOnLeave)
                SetLightBackColor(sender);
        }

        private void obneniaRadButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Marks this button as current, using the same "f" value that GotFocus and OnClick
            // set.
            this.AccessibleName = "f";
            SetLightBackColor(sender);
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            
            base.OnSizeChanged(e);
            // Two pixels shorter than the button, so the bottom-aligned text sits just above the
            // lower edge.
            x.Size = new Size(this.Width, this.Height - 2);
        }
        public string buttomText
        {
            get { return x.Text; }
            set { x.Text = value; }
        }

        public Color BackColorCustom
        {
            get
            {
                return bc;
            }
            set
            {
                // Fill primitive taken by position: the first child of the button element. This
                // assumes the default Telerik element tree.
                FillPrimitive fill = RootElement.Children[0].Children[0] as FillPrimitive;
                bc = value;
                fill.BackColor = value;
                fill.BackColor2 = Color.FromArgb((int)value.R,(int)value.G,(int)value.B);
                // Shades the lower gradient stops. For the default (240,244,244), BackColor3 is
                // (219,229,236) and BackColor4 is (239,243,243). For a channel below the offset,
                // Math.Abs folds the negative remainder, so R=10 gives |10-21| = 11.
                fill.BackColor3 = Color.FromArgb(Math.Abs((value.R - 21) % 255), Math.Abs((value.G - 15) % 255), Math.Abs((value.B - 8) % 255));
                fill.BackColor4 = Color.FromArgb(Math.Abs((value.R - 1) % 255), Math.Abs((value.G - 1) % 255), Math.Abs((value.B - 1) % 255));
            }
        }
        public Color ForeColorCustom
        {
            get
            {
                return fc;
            }
            set
            {
                FillPrimitive fill = RootElement.Children[0].Children[0] as FillPrimitive;
                fc = value;
                (RootElement.Children[0] as RadButtonElement).ForeColor = value;
            }
        }
        public Color BorderColorCustom
        {
            get
            {
                return brc;
            }
            set
            {
                // The third child of the button element is taken as its border primitive.
                BorderPrimitive br = RootElement.Children[0].Children[2] as BorderPrimitive;
                brc = value;
                br.ForeColor = value;
            }
        }
        private void RadButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                SetLightBackColor(sender);
            }
        }

        private void RadButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                SetVeryHighLightBackColor(sender);
            }
        }

        private void RadButton_MouseDown(object sender, MouseEventArgs e)
        {
            SetVeryHighLightBackColor(sender);
        }

        private void RadButton_Leave(object sender, EventArgs e)
        {
            // When the flag is set, the button keeps both its highlight and its "f" mark after
            // losing focus.
            if (NotChangeBakColorOnLeave) return;
            this.AccessibleName = "";
            ResetBackColor(sender);
        }
        public bool NotChangeBakColorOnLeave
        {
            get { return ncobl; }
            set { ncobl=value; }
        }


        private void RadButton_GotFocus(object sender, EventArgs e)
        {
            if (NotChangeBakColorOnFocus) return;
            this.AccessibleName = "f";
            SetLightBackColor(sender);
        }
        /// <summary>
        /// The sender is ignored; the button always restores its own stored colour.
        /// </summary>
        public void ResetBackColor(object sender)
        {
            BackColorCustom = bc;
        }

        public void SetLightBackColor(object sender)
        {
            // Reaches the fill through the sender's ButtonElement, so the sender must be a
            // RadButtonBase. Otherwise the null cast throws.
            FillPrimitive fe = (sender as RadButtonBase).ButtonElement.ButtonFillElement;
            fe.BackColor = Color.FromArgb(255, 255, 251, 217);
            fe.BackColor2 = Color.FromArgb(255, 255, 230, 158);
            fe.BackColor3 = Color.FromArgb(255, 255, 215, 104);
            fe.BackColor4 = Color.FromArgb(255, 255, 222, 125);
        }

        public void SetVeryHighLightBackColor(object sender)
        {
            // Leaves BackColor as it was and replaces only the three lower stops, giving the
            // pressed look over the current top colour.
            FillPrimitive fe = (sender as RadButtonBase).ButtonElement.ButtonFillElement;
            fe.BackColor2 = Color.FromArgb(255, 255, 173, 68);
            fe.BackColor3 = Color.FromArgb(255, 251, 146, 64);
            fe.BackColor4 = Color.FromArgb(255, 253, 196, 91);
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            //слева
            if (this.Parent is RadScrollablePanelContainer)
            {
                
                // The cast assumes every control in the side panel is a obneniaRadButton. Any
                // other control throws InvalidCastException.
                foreach (obneniaRadButton button4 in ((Parent as RadScrollablePanelContainer)).Controls.Cast<obneniaRadButton>())
                {
                    
                    // Skips by Name, so any other button with the same Name keeps its mark and
                    // colour.
                    if (button4.Name == this.Name) continue;
                    button4.AccessibleName = "";
                    button4.BackColorCustom = Color.FromArgb(240, 244, 244);
                }
                //сверху и снизу
                if (Parent.Parent.Parent.Parent is RadScrollablePanelContainer && Parent.Parent.Parent.Parent.Controls.Count>0)
                {
                    // This branch only runs when the panel four levels up is itself a
                    // RadScrollablePanelContainer. Every one of its children must be a
                    // CollapsiblePanel. This loop also resets this button's colour if it sits in
                    // one of those panels.
                    foreach (var item4 in Parent.Parent.Parent.Parent.Controls.Cast<CollapsiblePanel>())
                    {
                        foreach (var button4 in item4.PanelContainer.Controls.Cast<obneniaRadButton>())
                        {
                            button4.AccessibleName = "";
                            // Assigning through BackColorCustom also overwrites each button's
                            // stored bc, so a later ResetBackColor gives the default colour.
                            button4.BackColorCustom = Color.FromArgb(240, 244, 244);
                        }
                    }
                }
            }
            // Set after both loops so this button keeps the current mark even if a loop cleared
            // it.
            this.AccessibleName = "f";
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Whatever font is assigned is replaced with Tahoma 10 regular, so the button's font
            // cannot be changed from outside.
            Font = new Font("Tahoma", 10, FontStyle.Regular);
        }
    }
}
