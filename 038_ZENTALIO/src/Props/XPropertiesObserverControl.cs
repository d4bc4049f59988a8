using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Security.Permissions;
using System.Runtime.CompilerServices;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;

using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Messages;
using ZENTALIO.Commands;

namespace ZENTALIO.Props {
  public class XPropertiesObserverControl : CustomObserverControl {
    System.ComponentModel.IContainer components = null;
    PropertyGridControl propertyGrid;
    RepositoryItemTimeEdit repositoryItemTimeEdit;
    RepositoryItemTextEdit repositoryItemPasswordEdit;

    public XPropertiesObserverControl() {
      InitializeComponent();
      // Docking is applied only at run time, so the designer keeps the fixed location and size set
      // in InitializeComponent.
      if(!DesignMode) {
        propertyGrid.Dock = DockStyle.Fill;
      }
    }

    protected override void Observe(ICustomProperties props) {
      // A different object is bound to the grid anew, while the same instance only gets a Refresh
      // so that its current values are redrawn.
      if(!Object.ReferenceEquals(props, propertyGrid.SelectedObject)) {
        propertyGrid.SelectedObject = props;
      } else {
        propertyGrid.Refresh();
      }
    }

    protected override void ClearObserver() {
      propertyGrid.SelectedObject = null;
    }

    public override void TryFocus() {
      if(propertyGrid.SelectedObject != null) {
        if(propertyGrid.CanFocus) {
          propertyGrid.Focus();
        }
      }
    }

    /// <summary>
    /// Clipboard commands act only when the active editor is a TextEdit. With no editor open, or
    /// with another editor type, they do nothing; the same holds for Copy, Paste and SelectAll.
    /// </summary>
    protected override void Cut() {
      if(propertyGrid.ActiveEditor is TextEdit) {
        ((TextEdit)propertyGrid.ActiveEditor).Cut();
      }
    }

    protected override void Copy() {
      if(propertyGrid.ActiveEditor is TextEdit) {
        ((TextEdit)propertyGrid.ActiveEditor).Copy();
      }
    }

    protected override void Paste() {
      if(propertyGrid.ActiveEditor is TextEdit) {
        ((TextEdit)propertyGrid.ActiveEditor).Paste();
      }
    }

    protected override void SelectAll() {
      if(propertyGrid.ActiveEditor is TextEdit) {
        ((TextEdit)propertyGrid.ActiveEditor).SelectAll();
      }
    }

    private void propertyGrid_ShownEditor(object sender, EventArgs e) {
      // Popup editors are shown without their close button.
      if(propertyGrid.ActiveEditor is PopupContainerEdit) {
        (propertyGrid.ActiveEditor as PopupContainerEdit).Properties.ShowPopupCloseButton = false;
      }
    }

    /// <summary>
    /// Tells the dispatcher this observer became active whenever the grid receives focus.
    /// </summary>
    private void propertyGrid_Enter(object sender, EventArgs e) {
      ZENTALIO.Messages.Dispatcher.SendActivateMessage(this);
    }

    /// <summary>
    /// Looks up the row's FieldName as a member of the selected object's type and uses the first
    /// match. If nothing matches, or no object is selected, the grid keeps its default editor.
    /// </summary>
    private void propertyGrid_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e) {
      PropertyGridControl grid = (PropertyGridControl)sender;
      if(grid == null || grid.SelectedObject == null) {
        return;
      }
      Type type = grid.SelectedObject.GetType();
      MemberInfo[] members = type.GetMember(e.Row.Properties.FieldName);
      if(members == null || members.Length == 0) {
        return;
      }
      PasswordPropertyTextAttribute attribute =
        (PasswordPropertyTextAttribute)Attribute.GetCustomAttribute(members[0], typeof(PasswordPropertyTextAttribute));
      if(attribute != null && attribute.Password) {
        e.RepositoryItem = repositoryItemPasswordEdit;
      }
    }

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.propertyGrid = new PropertyGridControl();
      this.repositoryItemTimeEdit = new RepositoryItemTimeEdit();
      this.repositoryItemPasswordEdit = new RepositoryItemTextEdit();
      ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPasswordEdit)).BeginInit();
      this.SuspendLayout();
      // 
      // propertyGrid
      // 
      this.propertyGrid.Appearance.ModifiedRecordValue.Options.UseFont = true;
      this.propertyGrid.Appearance.ReadOnlyRow.ForeColor = System.Drawing.SystemColors.WindowText;
      this.propertyGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
      this.propertyGrid.AutoGenerateRows = true;
      this.propertyGrid.DefaultEditors.AddRange(new DefaultEditor[] {
        new DefaultEditor(typeof(System.DateTime), this.repositoryItemTimeEdit)});
      this.propertyGrid.Location = new System.Drawing.Point(15, 35);
      this.propertyGrid.Name = "propertyGrid";
      this.propertyGrid.OptionsView.ShowRootCategories = false;
      this.propertyGrid.RepositoryItems.AddRange(new RepositoryItem[] {
        this.repositoryItemTimeEdit,
        this.repositoryItemPasswordEdit});
      this.propertyGrid.Size = new System.Drawing.Size(245, 240);
      this.propertyGrid.TabIndex = 1;
      this.propertyGrid.CustomRecordCellEdit += new GetCustomRowCellEditEventHandler(this.propertyGrid_CustomRecordCellEdit);
      this.propertyGrid.ShownEditor += new System.EventHandler(this.propertyGrid_ShownEditor);
      this.propertyGrid.Enter += new System.EventHandler(this.propertyGrid_Enter);
      // 
      // repositoryItemTimeEdit
      // 
      this.repositoryItemTimeEdit.AutoHeight = false;
      this.repositoryItemTimeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemTimeEdit.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
      this.repositoryItemTimeEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.repositoryItemTimeEdit.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
      this.repositoryItemTimeEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.repositoryItemTimeEdit.Mask.EditMask = "yyyy-MM-dd HH:mm";
      this.repositoryItemTimeEdit.Name = "repositoryItemTimeEdit";
      // 
      // repositoryItemPasswordEdit
      // 
      this.repositoryItemPasswordEdit.AutoHeight = false;
      this.repositoryItemPasswordEdit.Name = "repositoryItemPasswordEdit";
      this.repositoryItemPasswordEdit.PasswordChar = '•';
      // 
      // XPropertiesObserverControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.propertyGrid);
      this.Name = "XPropertiesObserverControl";
      ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPasswordEdit)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
