/*
 * Hosts a single editor control inside a docked panel and swaps that editor when the control type
 * changes. Setting DataType maps a type name to a UCType, and setting CType to a new value makes
 * setControl clear the panel, create and dock a matching editor, and hook its KeyDown. Return
 * pressed in the editor is raised again as this control's own KeyDown. Entering this control
 * passes focus on to the editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Components;
using System.Resources;


namespace Components
{
    public class UAutoControlNL : UserControl
    {

        /// <summary>
        /// The editor now in panel1. A new instance replaces it each time CType changes, and it is
        /// null for None and for any type setControl has no case for, such as Matter.
        /// </summary>
        public Control MainControl;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

        public UAutoControlNL()
        {
            InitializeComponent();
        }

        public enum UCType
        {
            None,
            Text,
            Combo,
            Bool,
            Price,
            Matter
        }
        /// <summary>
        /// Starts at None, so the first assignment of any other type builds an editor. Assigning
        /// the current value again does nothing, which keeps the existing editor and its content.
        /// </summary>
        UCType ct = UCType.None;
        public UCType CType
        {
            get { return ct; }
            set
            {
                if (ct != value)
                {
                    ct = value;
                    setControl(ct);
                }
            }
        }
        string dataType = "";
        public string DataType
        {
            get { return dataType; }
            set
            {
                dataType = value;
                // Float and Int both map to Text, so they get a plain TextBox. Any other name is
                // stored but leaves CType and the editor unchanged.
                switch (value)
                {
                    case "Bool":
                        CType = UAutoControlNL.UCType.Bool;
                        break;
                    case "Text":
                        CType = UAutoControlNL.UCType.Text;
                        break;
                    case "Combo":
                        CType = UAutoControlNL.UCType.Combo;
                        break;
                    case "Float":
                        CType = UAutoControlNL.UCType.Text;
                        break;
                    case "Int":
                        CType = UAutoControlNL.UCType.Text;
                        break;
                    case "Price":
                        CType = UAutoControlNL.UCType.Price;
                        break;
                    case "Matter":
                        CType = UAutoControlNL.UCType.Matter;
                        break;                  
                }
            }
        }
        public bool HideLabel = false;
        /// <summary>
        /// Builds the editor for ct. The default case also clears the panel, so no earlier editor
        /// stays visible when there is no new one.
        /// </summary>
        void setControl(UCType ct)
        {
            switch (ct)
            {
                case UAutoControlNL.UCType.Text:
                    MainControl = new TextBox();
                    break;
                case UAutoControlNL.UCType.Combo:
                    MainControl = new obneniaComboBoxPro();
                    break;
                case UAutoControlNL.UCType.Bool:
                    MainControl = new CheckBox();
                    (MainControl as CheckBox).UseVisualStyleBackColor = true;
                    (MainControl as CheckBox).RightToLeft = System.Windows.Forms.RightToLeft.No;
                    break;
                case UAutoControlNL.UCType.Price:
                    MainControl = new CalvezaPrice();
                    break;
                default:
                    MainControl = null;
                    panel1.Controls.Clear();
                    return;
            }
            // Every editor, whatever its type, routes KeyDown through MainControl_KeyDown.
            MainControl.KeyDown += new System.Windows.Forms.KeyEventHandler(MainControl_KeyDown);
            MainControl.Name = "MainControl";
            MainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            MainControl.TabIndex = 0;
            if (CType != UAutoControlNL.UCType.Bool)
            {
                MainControl.Dock = System.Windows.Forms.DockStyle.Fill;
                MainControl.Location = new System.Drawing.Point(0, 0);
            }
            else
            {
                (MainControl as CheckBox).Location = new System.Drawing.Point(160, 0);
            }
            // Clearing before adding leaves exactly one editor in the panel.
            panel1.Controls.Clear();
            panel1.Controls.Add(MainControl);
        }

        /// <summary>
        /// Only Return is passed on, as a KeyDown of this control, so handlers on the host can
        /// react to Enter. Other keys stay with the editor.
        /// </summary>
        void MainControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.OnKeyDown(e);
        }


       
        /// <summary>
        /// Focusing the editor makes entering this control land directly in it rather than on the
        /// panel.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (MainControl != null)
                MainControl.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(72, 18);
            this.panel1.TabIndex = 1;
            // 
            // UAutoControlNL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("B Yekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "UAutoControlNL";
            this.Size = new System.Drawing.Size(72, 18);
            this.ResumeLayout(false);
        }
    }

}
