// Stand-in for DevExpress's WinForms suite (DevExpress.XtraGrid, DevExpress.Data): a grid control
// that shows its data source's rows in a System.Windows.Forms DataGridView, through the columns of
// its main view (or a column per field when the view declares none), with a footer of column sums.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    public enum SummaryItemType { None, Sum, Min, Max, Count, Average, Custom }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action)
        {
            Action = action;
        }

        public CollectionChangeAction Action { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraGrid
{
    public class NavigatorButton
    {
        public NavigatorButton()
        {
            Visible = true;
        }

        public bool Visible { get; set; }
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
    }

    /// <summary>The record navigator under a grid: its text tells the focused record and the count.</summary>
    public class ControlNavigator : Label
    {
        public ControlNavigator()
        {
            Dock = DockStyle.Bottom;
            AutoSize = false;
            Height = 18;
            Visible = false;
            TextStringFormat = "Record {0} of {1}";
        }

        /// <summary>
        /// The navigator here is only a text label, and these buttons only hold Visible flags;
        /// DevExpress's navigator draws record buttons the user can click.
        /// </summary>
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public string TextStringFormat { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

        internal void Show(int position, int count)
        {
            Text = string.Format(TextStringFormat ?? string.Empty, position + 1, count);
        }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly Label footer = new Label();
        private readonly ControlNavigator navigator = new ControlNavigator();
        private readonly List<BaseView> views = new List<BaseView>();
        private readonly List<RepositoryItem> repositoryItems = new List<RepositoryItem>();
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            footer.Dock = DockStyle.Bottom;
            footer.Visible = false;
            Controls.Add(grid);
            Controls.Add(footer);
            Controls.Add(navigator);
            grid.KeyDown += delegate (object sender, KeyEventArgs e) { if (View != null) View.RaiseKeyDown(e); };
            grid.DoubleClick += delegate (object sender, EventArgs e) { if (View != null) View.RaiseDoubleClick(e); };
            grid.CellDoubleClick += delegate { };
            grid.SelectionChanged += delegate
            {
                navigator.Show(grid.CurrentCell == null ? -1 : grid.CurrentCell.RowIndex, grid.Rows.Count);
                if (View != null)
                    View.RaiseSelectionChanged();
            };
        }

        internal DataGridView Grid
        {
            get { return grid; }
        }

        private GridView View
        {
            get { return mainView as GridView; }
        }

        public ControlNavigator EmbeddedNavigator
        {
            get { return navigator; }
        }

        public bool UseEmbeddedNavigator
        {
            get { return navigator.Visible; }
            set { navigator.Visible = value; }
        }

        public List<BaseView> ViewCollection
        {
            get { return views; }
        }

        public List<RepositoryItem> RepositoryItems
        {
            get { return repositoryItems; }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                // In this stub, setting the view does not rebind, so rows appear only when
                // DataSource is set after MainView. DevExpress shows the data in either order.
                mainView = value;
                if (value != null)
                    value.GridControl = this;
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Bind();
            }
        }

        /// <summary>
        /// Shows the data source through the view's visible columns; a view without columns gets one
        /// per field of the source.
        /// </summary>
        internal void Bind()
        {
            grid.DataSource = null;
            grid.Columns.Clear();
            GridView view = View;
            if (view == null)
                return;
            if (view.Columns.Count == 0 && dataSource != null)
            {
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(dataSource))
                {
                    GridColumn column = new GridColumn();
                    column.FieldName = property.Name;
                    column.Caption = property.DisplayName;
                    column.Visible = true;
                    view.Columns.Add(column);
                }
            }
            grid.ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders;
            grid.ReadOnly = !view.OptionsBehavior.Editable;
            // Columns are read only when Bind runs, so later changes to a column's Visible,
            // Caption or width stay unshown until DataSource is set again. DevExpress updates the
            // grid at once.
            List<GridColumn> columns = view.Columns.FindAll(delegate (GridColumn c) { return c.Visible; });
            columns.Sort(delegate (GridColumn a, GridColumn b) { return a.VisibleIndex.CompareTo(b.VisibleIndex); });
            foreach (GridColumn column in columns)
            {
                // Every column is a plain text box column in this stub, and ColumnEdit,
                // DisplayFormat and OptionsColumn.ReadOnly are ignored. DevExpress edits, formats
                // and locks cells through them.
                DataGridViewTextBoxColumn target = new DataGridViewTextBoxColumn();
                target.Name = column.FieldName;
                target.DataPropertyName = column.FieldName;
                target.HeaderText = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
                if (column.MaxWidth > 0 || column.OptionsColumn.FixedWidth)
                {
                    target.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    target.Width = column.MaxWidth > 0 ? Math.Min(column.Width, column.MaxWidth) : column.Width;
                }
                if (column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far)
                    target.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                else if (column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center)
                    target.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grid.Columns.Add(target);
            }
            grid.DataSource = dataSource;
            ShowFooter();
        }

        internal void ShowFooter()
        {
            GridView view = View;
            List<string> sums = new List<string>();
            if (view != null && view.OptionsView.ShowFooter)
            {
                foreach (GridColumn column in view.Columns)
                {
                    // Only Sum summaries are computed in this stub, and all of them appear joined
                    // in one line of text rather than under their columns. DevExpress also
                    // computes Min, Max, Count and Average.
                    if (column.SummaryItem.SummaryType != Data.SummaryItemType.Sum)
                        continue;
                    decimal sum = 0;
                    for (int i = 0; i < view.RowCount; i++)
                    {
                        object value = view.GetRowCellValue(i, column.FieldName);
                        if (value != null && value != DBNull.Value)
                            sum += Convert.ToDecimal(value);
                    }
                    sums.Add((string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption) + ": " + sum);
                }
            }
            footer.Text = string.Join("   ", sums.ToArray());
            footer.Visible = sums.Count > 0;
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridSummaryItem
    {
        private readonly GridColumn column;
        private Data.SummaryItemType summaryType;

        internal GridSummaryItem(GridColumn column)
        {
            this.column = column;
        }

        public Data.SummaryItemType SummaryType
        {
            get { return summaryType; }
            set
            {
                summaryType = value;
                if (column.View != null && column.View.GridControl != null)
                    column.View.GridControl.ShowFooter();
            }
        }
    }

    public class GridColumn : Component
    {
        public GridColumn()
        {
            Visible = true;
            Width = 75;
            SummaryItem = new GridSummaryItem(this);
        }

        internal GridView View { get; set; }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public Data.UnboundColumnType UnboundType { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridSummaryItem SummaryItem { get; private set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public GridColumn this[string fieldName]
        {
            get { return Find(delegate (GridColumn c) { return c.FieldName == fieldName; }); }
        }

        public new void Add(GridColumn column)
        {
            column.View = view;
            base.Add(column);
        }

        public new void AddRange(IEnumerable<GridColumn> columns)
        {
            foreach (GridColumn column in columns)
                Add(column);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this))
                    value.ViewCollection.Add(this);
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public bool InRow { get; internal set; }
        public int RowHandle { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
    }

    public class GridOptionsView
    {
        public GridOptionsView()
        {
            ShowColumnHeaders = true;
            ShowGroupPanel = true;
            ShowIndicator = true;
        }

        public bool ShowColumnHeaders { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
        public bool RowAutoHeight { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    /// <summary>The columns, options and rows of a grid; row handles are the shown rows' indexes.</summary>
    public class GridView : BaseView
    {
        public const int InvalidRowHandle = int.MinValue;

        private readonly GridColumnCollection columns;

        public event Data.SelectionChangedEventHandler SelectionChanged;
        public event KeyEventHandler KeyDown;
        public event EventHandler DoubleClick;

        public GridView()
        {
            columns = new GridColumnCollection(this);
            OptionsBehavior.Editable = true;
        }

        public GridColumnCollection Columns { get { return columns; } }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        private DataGridView Grid
        {
            get { return GridControl == null ? null : GridControl.Grid; }
        }

        public int RowCount
        {
            get { return Grid == null ? 0 : Grid.Rows.Count; }
        }

        public int FocusedRowHandle
        {
            get { return Grid == null || Grid.CurrentCell == null ? InvalidRowHandle : Grid.CurrentCell.RowIndex; }
            set
            {
                if (Grid != null && value >= 0 && value < Grid.Rows.Count && Grid.Columns.Count > 0)
                    Grid.CurrentCell = Grid.Rows[value].Cells[0];
            }
        }

        public object GetRow(int rowHandle)
        {
            return Grid != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count ? Grid.Rows[rowHandle].DataBoundItem : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView view = GetRow(rowHandle) as DataRowView;
            return view == null ? null : view.Row;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null)
                return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(fieldName, false);
            return property == null ? null : property.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetRowCellValue(rowHandle, column.FieldName);
        }

        /// <summary>What lies at a point of the grid control.</summary>
        public ViewInfo.GridHitInfo CalcHitInfo(Point point)
        {
            ViewInfo.GridHitInfo info = new ViewInfo.GridHitInfo();
            if (Grid != null)
            {
                DataGridView.HitTestInfo hit = Grid.HitTest(point.X, point.Y);
                info.RowHandle = hit.RowIndex;
                info.InRow = hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0;
            }
            return info;
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            if (KeyDown != null)
                KeyDown(this, e);
        }

        internal void RaiseDoubleClick(EventArgs e)
        {
            if (DoubleClick != null)
                DoubleClick(this, e);
        }

        internal void RaiseSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, new Data.SelectionChangedEventArgs(CollectionChangeAction.Refresh));
        }
    }
}
