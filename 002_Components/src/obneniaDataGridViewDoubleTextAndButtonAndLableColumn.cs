/*
 * A grid column that only holds settings for its cells: when a cell starts an edit or paints, it
 * reads the widths, button text, side style, enable mode, label font and color, the disable flag
 * and the callbacks from here. Nothing in this column lays out or draws.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Drawing;

namespace Components
{
    public class obneniaDataGridViewDoubleTextAndButtonAndLableColumn : obneniaDataGridViewColumn
    {
        public obneniaDataGridViewDoubleTextAndButtonAndLableColumn()
        {
        }
        /// <summary>
        /// Each read returns a new cell, so every cell starts with its default field values, such
        /// as With2LableButton false.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get { return new obneniaDataGridViewDoubleTextAndButtonAndLableCell(); }
        }

        /// <summary>
        /// Optional per-row color hooks: given the row index and the style about to be used, each
        /// may change the ForeColor before its label is drawn; when null, fixed colors are used
        /// instead.
        /// </summary>
        public Action<int, DataGridViewCellStyle> SetLabelForColor;
        public Action<int, DataGridViewCellStyle> SetLabel2ForColor;
        int btnWidth = 0;
        string btntext = "";
        [Browsable(true)]
        [Category("obnenia")]
        public int ButtonWidth
        {
            get { return btnWidth; }
            set { btnWidth = value; }
        }
        public string ButtonText
        {
            get { return btntext; }
            set { btntext = value; }
        }
        /// <summary>
        /// Default code width of 100; the horizontal layout never makes the code area wider than
        /// this.
        /// </summary>
        int tbWidth = 100;

        [Browsable(true)]
        [Category("obnenia")]
        public int TextBoxWidth
        {
            get { return tbWidth; }
            set { tbWidth = value; }
        }
        TextAndButtonAndLabelControl.CSStyle cs = TextAndButtonAndLabelControl.CSStyle.Vertical;

        public TextAndButtonAndLabelControl.EnableMode Enability = TextAndButtonAndLabelControl.EnableMode.EnableTextAndButtonAndLabel;
        public Font LabelFont
        {
            get;
            set;
        }
        public Color LabelColor
        {
            get;
            set;
        }
        public TextAndButtonAndLabelControl.CSStyle SideStyle
        {
            get { return cs; }
            set { cs = value; }
        }
        public bool AllowLeftEmpty
        {
            get;
            set;
        }
        public bool DisableTextBox1 = false;
        public DoubleTextAndButtonAndLableControl.ButtonClick OnButtonClick;
        public DoubleTextAndButtonAndLableControl.ButtonClick OnButton2Click;
        public Action<int,string> SetWith2LableButton;
    }
}
