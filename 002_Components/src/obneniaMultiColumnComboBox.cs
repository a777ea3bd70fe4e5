/*
 * Telerik multi-column combo box with a read-only grid drop-down. The container constructor turns
 * off auto filtering and best-fit sizing, enables suggest-append completion and hides column
 * headers. OnLoad then sizes the grid to the combo, right-aligns the columns, adds a Contains
 * filter on DisplayMember and switches to drop-down-list style.
 */
namespace Components
{
    using System.ComponentModel;
    using Telerik.WinControls;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.UI;
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    public class obneniaMultiColumnComboBox: RadMultiColumnComboBox
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parameterless constructor applies only the designer settings, not the options set in
        /// the container constructor.
        /// </summary>
        public obneniaMultiColumnComboBox()
        {
                InitializeComponent();
        }
        public obneniaMultiColumnComboBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();

            this.AutoFilter = false;
            this.AutoSizeDropDownToBestFit = false;
            this.MultiColumnComboBoxElement.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.None;

            this.MultiColumnComboBoxElement.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.MultiColumnComboBoxElement.EditorControl.ShowColumnHeaders = false;
            this.MultiColumnComboBoxElement.EditorControl.FontChanged += new System.EventHandler(this.EditorControl_FontChanged);
        }
        /// <summary>
        /// Whenever the grid's font changes, it is set back to the combo's own Font.
        /// </summary>
        private void EditorControl_FontChanged(object sender, System.EventArgs e)
        {
            this.MultiColumnComboBoxElement.EditorControl.Font = this.Font;
        }

        /// <summary>
        /// Column autogeneration is turned off before base loading runs, so the grid does not
        /// generate columns from the data source.
        /// </summary>
        protected override void OnLoad(Size desiredSize)
        {
            ((GridViewTemplate)this.MultiColumnComboBoxElement.EditorControl.MasterTemplate).AutoGenerateColumns = false;
            base.OnLoad(desiredSize);
            EditorControl.Width = this.Width;
            this.EditorControl.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.AllCellsSmartFit;
            foreach (GridViewDataColumn col in this.MultiColumnComboBoxElement.EditorControl.Columns)
            {
                col.TextAlignment = System.Drawing.ContentAlignment.BottomRight;
            }
            // The filter starts with an empty value on DisplayMember.
            FilterDescriptor filterExpression =
         new FilterDescriptor(this.DisplayMember, FilterOperator.Contains, string.Empty);
            EditorControl.FilterDescriptors.Add(filterExpression);

            this.DropDownStyle = RadDropDownStyle.DropDownList;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

        }
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sets up the drop-down grid as read-only, with no new-row line, cell context menu, column
        /// chooser, grouping, filter row or group panel.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditorControl.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // EditorControl
            // 
            this.EditorControl.BackColor = System.Drawing.SystemColors.Window;
            this.EditorControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.EditorControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EditorControl.Location = new System.Drawing.Point(0, 0);
            // 
            // EditorControl.MasterTemplate
            // 
            this.EditorControl.MasterTemplate.AllowAddNewRow = false;
            this.EditorControl.MasterTemplate.AllowCellContextMenu = false;
            this.EditorControl.MasterTemplate.AllowColumnChooser = false;
            this.EditorControl.MasterTemplate.EnableGrouping = false;
            this.EditorControl.MasterTemplate.ShowFilteringRow = false;
            this.EditorControl.Name = "";
            this.EditorControl.ReadOnly = true;
            this.EditorControl.ShowGroupPanel = false;
            this.EditorControl.TabIndex = 0;
            ((System.ComponentModel.ISupportInitialize)(this.EditorControl.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
