using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace Components
{
    /// <summary>
    /// Represents a single editable <see cref="obneniaDataGridViewTextAndButtonAndLabelControl"/> in a <see cref="obneniaDataGridView"/>.
    /// </summary>
    public class obneniaDataGridViewTextAndButtonAndLabelEditingControl : TextAndButtonAndLabelControl, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private int rowIndex;

        private bool valueChanged = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="obneniaDataGridViewTextAndButtonAndLabelEditingControl"/>.
        /// </summary>
        public obneniaDataGridViewTextAndButtonAndLabelEditingControl()
            : base()
        { }

        #region IDataGridViewEditingControl Members

        /// <summary>
        /// Gets or sets the formatted value of the currently editing control.
        /// <para><see cref="object"/>: The formatted value of the editing control.</para>
        /// </summary>
        /// <value>
        /// The formatted value of the currently editing control.
        /// </value>
        /// <remarks>
        /// This value represents the formatted version of the value 
        /// displayed in the editing control.
        /// </remarks>
        public object EditingControlFormattedValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                // A null value throws here, because ToString is called on it.
                this.Text = value.ToString();
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
        }

        /// <summary>
        /// Retrieves the formatted value of the cell.
        /// </summary>
        /// <param name="context">Not used.</param>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // The context argument is ignored, so the same text comes back for display, parsing
            // and error contexts.
            return this.EditingControlFormattedValue;
        }

        /// <summary>
        /// Applies the specified cell style to the editing control.
        /// </summary>
        /// <param name="dataGridViewCellStyle">Style of current cell.</param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Only font, foreground and background come from the cell style. Alignment, padding
            // and other style settings are not applied.
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
        }

        /// <summary>
        /// Gets and sets row index.
        /// </summary>
        /// <value><see langword="integer"/></value>
        public int EditingControlRowIndex
        {
            //Gets or sets the index of the hosting cell's parent row.
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        /// <summary>
        /// Determines whether the specified key is a regular input key that the editing control 
        /// should process or a key that the <see cref="DataGridView"/> should process instead.
        /// </summary>
        /// <returns>
        /// 	<para><c>true</c> if the specified key is a regular input key that the editing control should 
        ///     process; otherwise, <c>false</c>.</para>
        /// </returns>
        /// <param name="key">A <see cref="Keys"/> that represents the key that was pressed.</param>
        /// <param name="dataGridViewWantsInputKey">
        /// <para><see langword="true"/> to when the <see cref="DataGridView"/> control is inspecting 
        /// the key to determine whether it is a regular input key or a key that is used to 
        /// move the focus; otherwise false.</para>
        /// </param>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // When the owning obneniaDataGridView sets HandleInputKeyInEditingControl, Left and
            // Right move the caret inside the text and hand focus to the grid only at an edge.
            // Otherwise Right always goes to the grid, and Left goes to the grid unless the whole
            // text is selected.
            if (this.EditingControlDataGridView is obneniaDataGridView && (this.EditingControlDataGridView as obneniaDataGridView).HandleInputKeyInEditingControl)
                //поведение при переключении между редактированием и правилами TAB
                switch (key & Keys.KeyCode)
                {
                    //при редактировании элемента стрелка вправо/влево:
                    //если последний символ/первый то просто перевести редактирование в следующий/предыдущий элемент
                    //иначе перемещаться по редактируемому содержимому
                    case Keys.Left:
                        // Left with the caret at the end of the text returns false, so the grid
                        // moves to the neighbouring cell. Any other caret position keeps the key
                        // for the text box.
                        if (textbox1.SelectionStart == textbox1.Text.Length)
                            return false;
                        else
                            return true ;
                    case Keys.Right:
                        // Right is kept by the text box while the caret is past position 0. At
                        // position 0 (this includes empty text) it goes to the grid.
                        if (textbox1.SelectionStart > 0)
                            return true ;
                        else
                            return false ;
                    // Every key other than Left and Right is kept by the editing control in this
                    // mode.
                    default:
                        return true;
                }
            else
            switch (key & Keys.KeyCode)
            {
                //при переходе на элемент стрелка вправо/влево:
                //если выделено все то вправо выделить последний символ, влево выделить первый символ
                case Keys.Right:
                        // When the grid does not hand input keys to the control, Right always goes
                        // to the grid.
                        return false;
                case Keys.Left:
                        // When the whole text is selected, Left collapses the selection to a caret
                        // at the end and is consumed. For empty text, SelectedText and Text are
                        // both empty, so this branch is taken too.
                        if (textbox1.SelectedText == textbox1.Text)
                        {
                            textbox1.SelectionStart = textbox1.Text.Length;
                            return true ;
                        }
                        else
                        return  false;
            }
            // Keys not matched by the switch are treated as input keys for the editing control.
            return true;
        }

        /// <summary>
        /// Prepares the currently selected cell for editing.
        /// </summary>
        /// <param name="selectAll">not used</param>
        public void PrepareEditingControlForEdit(bool selectAll)
        { }


        /// <summary>
        /// Gets a value indicating whether the cell needs to be repositioned when its value changes.
        /// </summary>
        /// <value>
        /// <para><see langword="false"/> always.</para>
        /// </value>
        public bool RepositionEditingControlOnValueChange
        {
            //Gets a value indicating whether the cell needs to be repositioned when 
            //its value changes.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the DataGridView that contains the cell.
        /// </summary>
        /// <value>
        /// A <see cref="DataGridView"/> hosting the cell.
        /// </value>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                // Returns the DataGridView that contains the cell being edited.
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the hosting cell's contents having been modified.
        /// </summary>
        /// <value>
        /// <para><see langword="true"/> if the hosting cell's contents having been modified; 
        /// otherwise <see langword="false"/>.</para>
        /// </value>
        public bool EditingControlValueChanged
        {
            // Gets or sets a value indicating whether the value of the cell has changed.
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        /// <summary>
        /// Gets the cursor used when the mouse pointer is over the EditingPanel.
        /// </summary>
        /// <value>
        /// <para>The cursor of the control.</para>
        /// </value>
        public Cursor EditingPanelCursor
        {
            //Gets the cursor used when the mouse pointer is over the EditingPanel.
            get
            {
                return this.Cursor;
            }
        }
        #endregion // IDataGridViewEditingControl Members
        #region "Overrides"

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Text can hold extra data after a 'µ' separator, and textbox1 should show only the
            // part before it. When the two differ, Text is assigned to itself so the setter runs
            // again and the text box is refreshed.
            if (textbox1.Text != Text.Split('µ')[0])
                Text = Text;
        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Keys are handled here, before the child controls see them, so these rules also apply
        /// while focus is inside textbox1.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //при нажатии на delete или back интерпретировать в string.Empty
            if ((keyData == Keys.Delete || keyData == Keys.Back) && Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyText)
            {
                textbox1.Text = "";
                // In ReadOnlyText mode, Delete or Backspace clears the cell to DBNull instead of
                // editing the characters. This needs a current cell.
                dataGridView.CurrentCell.Value = DBNull.Value;
            }
            //при запрете на пустую строку нажатие на enter эмулирует нажатие на кнопку
            if (keyData == Keys.Return && textbox1.Text == "" && !AllowLeftEmpty && button1.Enabled)
            {
                // With empty text that may not be left empty, Enter acts like the button, which is
                // raised with an empty string and the current row index. Enter is still passed on
                // afterwards.
                if (OnButtonClick != null)
                    OnButtonClick("", dataGridView.CurrentRow.Index);
            }

            // In the read-only modes, and only when no modifier key is held, a key is let through
            // only if it is on the allowed list or is Down. Every other key is swallowed by
            // returning true, so it never reaches the text box.
            if ((Enability == EnableMode.ReadOnlyTextAndButtonAndLabel || Enability == EnableMode.ReadOnlyText) && ModifierKeys == Keys.None)
            {
                int kd = (int)keyData;
                // Back and Enter are compared on their low 16 bits, so their modified forms match
                // too. The other keys, including F1–F12 as a numeric range, must match exactly.
                if (!((ushort)(int)keyData != (ushort)Keys.Back &&
                    (ushort)(int)keyData != (ushort)Keys.Enter &&
                    (kd < (int)Keys.F1 || kd > (int)Keys.F12) &&
                    kd != (int)Keys.PageDown &&
                    kd != (int)Keys.Next &&
                    kd != (int)Keys.Home &&
                    kd != (int)Keys.End &&
                    kd != (int)Keys.Escape &&
                    kd != (int)Keys.Back &&
                    kd != (int)Keys.Delete &&
                    kd != (int)Keys.Left &&
                    kd != (int)Keys.Add &&
                    kd != (int)Keys.Right &&
                    kd != (int)Keys.Up)
                    || kd == (int)Keys.Down)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                else
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);


        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The text box, button and label are laid out again whenever the cell resizes.
            renderControl();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        #endregion //"Overrides"

    }
}
