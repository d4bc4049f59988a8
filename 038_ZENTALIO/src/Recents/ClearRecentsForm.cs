/*
 * Dialog that lists the strings of a Recent<string> with checkboxes and removes the checked ones
 * from that collection. Recents must be set before the form loads, because the view is built from
 * it on load. After each clear the list is rebuilt from the collection, and the Clear button is
 * enabled only while at least one item is checked.
 */
using System;
using System.Collections.Generic;

namespace ZENTALIO.Recents
{
  public partial class ClearRecentsForm : Forms.BaseForm
  {
    public ClearRecentsForm()
    {
      InitializeComponent();
    }

    private Recent<string> recents;

    public Recent<string> Recents
    {
      get { return recents; }
      set { recents = value; }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // In the designer there is no collection to list, so the view is not built.
      if (!isDesignMode)
        createView();
    }

    private void createView()
    {
      listViewRecents.BeginUpdate();
      try
      {
        listViewRecents.Items.Clear();

        foreach (string str in recents)
          listViewRecents.Items.Add(str);
      }
      finally
      {
        listViewRecents.EndUpdate();
      }

      setControlsState();
    }

    private void setControlsState()
    {
      simpleButtonClear.Enabled = listViewRecents.CheckedItems.Count > 0;
    }

    private void simpleButtonClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void simpleButtonClear_Click(object sender, EventArgs e)
    {
      if (recents != null)
      {
        // Only recents changes inside this loop, so the checked-items list stays stable while it
        // is walked.
        for (int i = 0; i < listViewRecents.CheckedItems.Count; i++)
          recents.Remove(listViewRecents.CheckedItems[i].Text);

        // Rebuilding drops all checks, so setControlsState disables Clear again.
        createView();
      }
    }

    private void setChecked(bool value)
    {
      for (int i = 0; i < listViewRecents.Items.Count; i++)
        listViewRecents.Items[i].Checked = value;

      setControlsState();
    }

    private void barButtonCheckAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      setChecked(true);
    }

    private void barButtonUncheckAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      setChecked(false);
    }

    private void listViewRecents_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
    {
      setControlsState();
    }
  }
}
