// Stand-in for DevExpress's WinForms suite (DevExpress.XtraVerticalGrid): a property grid on the
// System.Windows.Forms PropertyGrid; CustomRecordCellEdit is raised for the selected property.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class PGridAppearanceCollection
    {
        public AppearanceObject ModifiedRecordValue { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRow { get; } = new AppearanceObject();
    }

    public class PGridOptionsView
    {
        public bool ShowRootCategories { get; set; }
    }

    public class DefaultEditor
    {
        /// <summary>
        /// The editing type is ignored and no lookup by type exists here; in DevExpress a default
        /// editor is applied to the grid's properties of that type.
        /// </summary>
        public DefaultEditor(Type editingType, RepositoryItem edit)
        {
            Edit = edit;
        }

        public RepositoryItem Edit { get; private set; }
    }

    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        private readonly List<RepositoryItem> repositoryItems = new List<RepositoryItem>();
        private readonly List<DefaultEditor> defaultEditors = new List<DefaultEditor>();

        public event GetCustomRowCellEditEventHandler CustomRecordCellEdit;
        public event EventHandler ShownEditor;

        public PropertyGridControl()
        {
            ToolbarVisible = false;
            HelpVisible = false;
        }

        public PGridAppearanceCollection Appearance { get; } = new PGridAppearanceCollection();
        public PGridOptionsView OptionsView { get; } = new PGridOptionsView();
        public bool AutoGenerateRows { get; set; }
        public List<RepositoryItem> RepositoryItems { get { return repositoryItems; } }
        public List<DefaultEditor> DefaultEditors { get { return defaultEditors; } }

        /// <summary>The editor that has the focus inside the grid, if any.</summary>
        public Control ActiveEditor
        {
            get
            {
                Control control = ActiveControl;
                while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                    control = ((ContainerControl)control).ActiveControl;
                return control is TextBoxBase ? control : null;
            }
        }

        protected override void OnSelectedGridItemChanged(SelectedGridItemChangedEventArgs e)
        {
            base.OnSelectedGridItemChanged(e);
            // Raised only on a change of selection and for the selected row alone; DevExpress
            // raises CustomRecordCellEdit for a record cell whenever the grid needs its editor.
            if (e.NewSelection != null && e.NewSelection.PropertyDescriptor != null && CustomRecordCellEdit != null)
                CustomRecordCellEdit(this, new GetCustomRowCellEditEventArgs(new BaseRow(e.NewSelection.PropertyDescriptor.Name)));
            if (ShownEditor != null)
                ShownEditor(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        internal RowProperties(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; private set; }
    }

    public class BaseRow
    {
        internal BaseRow(string fieldName)
        {
            Properties = new RowProperties(fieldName);
        }

        public RowProperties Properties { get; private set; }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class GetCustomRowCellEditEventArgs : EventArgs
    {
        public GetCustomRowCellEditEventArgs(BaseRow row)
        {
            Row = row;
        }

        public BaseRow Row { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e);
}
