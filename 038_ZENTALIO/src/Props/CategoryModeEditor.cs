/*
 * Check-list editor for a set of CategoryModeEnum values, used through an
 * IWindowsFormsEditorService. SetValue rebuilds the list with one checkbox for each enum value
 * except Empty, checked when the given set contains it. GetValue reads the checked items back into
 * a new CategoryModes, and each check toggle raises CheckedChanged for the host.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ZENTALIO.Core.Action;
using DevExpress.XtraEditors.Controls;
using System;
using DevExpress.XtraEditors;

namespace ZENTALIO.Props
{
  public partial class CategoryModeEditor : UserControl
  {
    #region CONSTRUCTOR(S)
    /**
     * Konstruktor bezoriok
     */
    public CategoryModeEditor()
    {
      InitializeComponent();

      // Fill docking is applied only at run time; in the designer the list keeps its fixed
      // location and size.
      if (!DesignMode)
        this.checkedListBox.Dock = DockStyle.Fill;
    }
    #endregion

    public event EventHandler CheckedChanged;
    private void fireCheckedChanged()
    {
      // With no subscribers the event is null and nothing is raised; handlers get this control as
      // sender and null args.
      if (CheckedChanged != null)
        CheckedChanged(this, null);
    }

    private IWindowsFormsEditorService editorService;

    public IWindowsFormsEditorService EditorService
    {
      get { return editorService; }
      set { editorService = value; }
    }

    public void SetValue(CategoryModes modes)
    {
      loadControl(modes);
    }

    public CategoryModes GetValue()
    {
      CategoryModes results = new CategoryModes();

      // Results follow list order, which is the enum value order set by loadControl; unchecked
      // items are skipped, so nothing checked gives an empty set.
      for (int i = 0; i < checkedListBox.Items.Count; i++)
        if (checkedListBox.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
          results.Add((CategoryModeEnum)((ListBoxItem)checkedListBox.Items[i]).Value);

      return results;
    }

    private void loadControl(CategoryModes categoryModes)
    {
      // Update is suspended so the rebuild repaints once, and the finally block resumes it even if
      // adding an item throws.
      checkedListBox.Items.BeginUpdate();
      try
      {
        checkedListBox.Items.Clear();

        // Empty is left out, so it can never be checked or returned by GetValue.
        CategoryModeEnum[] pseudoCategoryModeEnumValues = (CategoryModeEnum[])Enum.GetValues(typeof(CategoryModeEnum));
        foreach (CategoryModeEnum pseudoCategoryMode in pseudoCategoryModeEnumValues)
          if (pseudoCategoryMode != CategoryModeEnum.Empty)
            checkedListBox.Items.Add(pseudoCategoryMode, categoryModes.Contains(pseudoCategoryMode));
      }
      finally
      {
        checkedListBox.Items.EndUpdate();
      }
    }

    private void checkedListBox_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
        editorService.CloseDropDown();
    }

    private void checkedListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
      // Raised on every toggle so the host can read GetValue while the list stays open.
      fireCheckedChanged();
    }
  }
}
