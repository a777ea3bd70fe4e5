/*
 * Masked price box. Its Price property returns a normalized copy of the displayed text, and
 * setting Price picks a mask from the value's length before the text is applied.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Components
{
    public class PriceTextbox : obneniaMaskedTextBox {

        System.ComponentModel.Container components = null;

        ToolTip tt = new ToolTip();
        string price = "";

        /// <summary>
        /// Only this constructor caps MaxLength at 18; the parameterless one leaves it as it is.
        /// </summary>
        public PriceTextbox(System.ComponentModel.IContainer container) {
            container.Add(this);

            InitializeComponent();
            MaxLength = 18;
        }

        public PriceTextbox() {
            InitializeComponent();
        }

        #region Create and Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        [Bindable(true), Category("obnenia"), DefaultValue(0)]
        public string Price {
            get {
                // Reading Price normalises the current Text without touching the mask or Text.
                price = Text.Trim().Replace(",", "").TrimStart('0');
                // Spaces, commas and leading zeros are removed, so " 0,012" reads as "12", and
                // text that is empty or all zeros reads as "0".
                return price == "" ? "0" : price;
            }
            set {
                price = value;

                // The mask comes from GetMask for the value's length and is set before Text, so
                // the text is applied under a mask chosen for it.
                int LEN = value.Length;
                Mask = GetMask(LEN);

                Text = value;
            }
        }
    }
}
