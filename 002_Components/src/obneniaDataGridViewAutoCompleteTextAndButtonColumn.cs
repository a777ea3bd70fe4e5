/*
 * A grid column whose cells are obneniaDataGridViewAutoCompleteTextAndButtonCell; its button
 * width, button text, click delegate, Table and DisplayMember are copied into each cell's editor
 * when editing starts.
 */
using System.ComponentModel;

namespace Components
{
  public class obneniaDataGridViewAutoCompleteTextAndButtonColumn : obneniaDataGridViewColumn
  {
    public AutoCompleteTextAndButtonControl.ButtonClick OnButtonClick;
    public obneniaDataGridViewAutoCompleteTextAndButtonColumn()
        : base()
    { }
    public override System.Windows.Forms.DataGridViewCell CellTemplate
    {
      get
      {
        // Every read returns a new cell instance.
        return new obneniaDataGridViewAutoCompleteTextAndButtonCell();
      }
    }
    int btnWidth = 0;
    [Browsable(true), Category("obnenia")]
    public int ButtonWidth { get { return btnWidth; } set { btnWidth = value; } }


    string btntext = "";
    public string ButtonText { get { return btntext; } set { btntext = value; } }
    public System.Data.DataTable Table { get; set; }
    public string DisplayMember { get; set; }
  }

}
