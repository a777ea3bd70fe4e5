/*
 * Grid column whose template is a new price cell on each read; UseStarCaracter makes those cells
 * display asterisks instead of amounts.
 */
using System.Windows.Forms;

namespace Components
{
    public class obneniaDataGridViewPriceTextBoxColumn : obneniaDataGridViewColumn
    {
        public obneniaDataGridViewPriceTextBoxColumn()
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewPriceTextBoxCell();
            }
        }
        public bool UseStarCaracter { get; set; }
    }
}
