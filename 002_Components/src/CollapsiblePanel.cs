/*
 * Extends the Telerik collapsible panel so that a click or Space on the panel toggles expansion,
 * and the panel turns steel blue while focused. ProcessCmdKey turns Up and Down arrows into focus
 * moves between the panel, the controls inside its PanelContainer and its sibling controls in the
 * parent, wrapping at both ends. Items and ParntItems build a new list from the child collections
 * on each read, so their indexes follow the current control order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.RadTextBoxItems;
using System.Resources;

namespace Components
{
    public class CollapsiblePanel : RadCollapsiblePanel
    {
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The header button is collapsed, so expansion changes only through the Click handler and
        /// the Space key below.
        /// </summary>
        public CollapsiblePanel()
        {
            InitializeComponent();
            this.CollapsiblePanelElement.Visibility = ElementVisibility.Visible;
            this.CollapsiblePanelElement.HeaderElement.HeaderButtonElement.Visibility = ElementVisibility.Collapsed;
            this.CollapsiblePanelElement.VerticalHeaderAlignment = Telerik.WinControls.UI.RadVerticalAlignment.Bottom;
            this.ShowHeaderLine = false;
            this.ImageList = this.imageList1;
            this.Click +=  new System.EventHandler(this.CollapsiblePanel_Click);
            this.CollapsiblePanelElement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CollapsiblePanelElement_MouseDown);
        }

        private void CollapsiblePanelElement_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        private void CollapsiblePanel_MouseClick(object sender , System.Windows.Forms.MouseEventArgs e)
        {
        }

        public Control CurControl
        {
            // Every child must be a obneniaRadButton or the cast throws; returns the last one whose
            // AccessibleName is "f".
            get { return PanelContainer.Controls.Cast<obneniaRadButton>().LastOrDefault((obneniaRadButton x) => x.AccessibleName == "f"); }
        }
        private void CollapsiblePanel_Click(object sender, System.EventArgs e)
        {
            IsExpanded = !IsExpanded;
        }
        List<Control> Items
        {
            get { return PanelContainer.Controls.Cast<Control>().ToList(); }
        }
        /// <summary>
        /// Requires a parent, because it reads Parent.Controls without a null check.
        /// </summary>
        List<Control> ParntItems
        {
            get { return Parent.Controls.Cast<Control>().ToList<Control>(); }
        }

       protected override void OnLoad(Size desiredSize)
       {
           base.OnLoad(desiredSize);
       }
      protected override void OnGotFocus(EventArgs e)
       {
            base.OnGotFocus(e);
           BackColor = Color.SteelBlue;
           if (this.Parent != null)  this.PanelContainer.BackColor = this.Parent.BackColor;
       }
       protected override void OnLostFocus(EventArgs e)
       {
            base.OnLostFocus(e);
           BackColor = Color.Transparent;
           PanelContainer.BackgroundImage = null;
       }
      protected override void OnKeyDown(KeyEventArgs e)
       {
           base.OnKeyDown(e);
           if (e.KeyCode == Keys.Space) IsExpanded = !IsExpanded;
       }
      protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
      {
          {
              // The key code is read from the message's WParam, so modifier state in keyData is
              // not checked, and Down still matches while Shift or Ctrl is held.
              if (msg.WParam.ToInt32() == (int)Keys.Down)
              {
                  // From a focused, expanded panel with children, Down steps into the last child.
                  if (this.Focused && IsExpanded)
                  {
                      if (Items.Count > 0)
                      {
                          Items.Last().Focus();
                          return true;
                      }
                  }
                  // Wrap case: when the first sibling is focused and collapsed, or is expanded
                  // with its first child focused, Down jumps to the last sibling. This assumes the
                  // parent's first control is a CollapsiblePanel.
                  CollapsiblePanel cp01 = ParntItems[0] as CollapsiblePanel;
                  if ((cp01.Focused && !cp01.IsExpanded) || (cp01.IsExpanded && cp01.Items.Count > 0 && cp01.Items[0].Focused))
                  {
                      ParntItems.Last().Focus();
                      return true;
                  }
                  if ((Items.Count > 0 && Items.FirstOrDefault().Focused) || this.Focused)
                  {
                      // Otherwise Down moves to the sibling one index lower. For example, a panel
                      // at index 2 focuses index 1. At index 0 nothing is consumed and the key
                      // falls through to the base handler.
                      var i = ParntItems.IndexOf(this) - 1;
                      if (i >= 0)
                      {
                          if (this.Parent.Controls[i] is CollapsiblePanel) (this.Parent.Controls[i] as CollapsiblePanel).Focus(); else
                              this.Parent.Controls[i].Focus();
                          return true;
                      }
                  }
              }
              if (msg.WParam.ToInt32() == (int)Keys.Up)
              {
                  // Up from the last child returns focus to its own panel, which reverses the Down
                  // step into the last child.
                  if (Items.Count > 0 && Items.Last().Focused)
                  {
                      this.Focus(); return true;
                  }
                  else if (this.Focused )
                  {
                      // From the focused panel, Up moves to the sibling one index higher. If that
                      // sibling is an expanded panel with children, focus goes to its first child.
                      int i = (ParntItems.IndexOf(this) + 1);
                      if (i < ParntItems.Count)
                      {
                          var cp = (ParntItems[i] as CollapsiblePanel);
                          if (cp != null && cp.IsExpanded && cp.Items.Count > 0) cp.Items.FirstOrDefault().Focus(); else ParntItems[i].Focus();
                          return true;
                      }
                      else
                      {
                          // Past the last sibling, Up wraps to the first one: its first child if
                          // it is expanded, or the panel itself if it is collapsed. An expanded
                          // empty panel just consumes the key.
                          var cp = (ParntItems[0] as CollapsiblePanel);
                          if (cp.IsExpanded) { if (cp.Items.Count == 0) return true; cp.Items.FirstOrDefault().Focus(); }
                          else cp.Focus();
                          return true;
                      }

                  }
              }

          }
          return base.ProcessCmdKey(ref msg, keyData);
      }
      protected override void OnEnabledChanged(EventArgs e)
      {
          base.OnEnabledChanged(e);
      }
      private void InitializeComponent()
      {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Components.CollapsiblePanel));
          this.imageList1 = new System.Windows.Forms.ImageList(this.components);
          ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
          this.SuspendLayout();
          // 
          // imageList1
          // 
          this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
          this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
          this.imageList1.Images.SetKeyName(0, "frmAbout.png");
          this.imageList1.Images.SetKeyName(1, "frmActionRole.png");
          // 
          // PanelContainer
          // 
          this.PanelContainer.Location = new System.Drawing.Point(0, 0);
          this.PanelContainer.Name = "";
          // 
          // CollapsiblePanel
          // 
          ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();
      }}
}
