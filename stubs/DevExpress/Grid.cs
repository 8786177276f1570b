// Stand-in for the DevExpress WinForms controls (not served by any registry here): the grid
// control, its columns and the base of its views, built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>Shows its MainView, which displays the rows of DataSource (a DataView or a list).</summary>
    public class GridControl : Control, ISupportInitialize
    {
        BaseView mainView;
        object dataSource;

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<BaseView> Views => ViewCollection;
        /// <summary>
        /// In this stub this is always the main view, while in DevExpress it can be a focused
        /// detail view.
        /// </summary>
        public BaseView FocusedView => mainView;

        public BaseView MainView
        {
            get => mainView;
            set
            {
                Controls.Clear();
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                value.Display.Dock = DockStyle.Fill;
                Controls.Add(value.Display);
                value.RefreshView();
            }
        }

        public object DataSource { get => dataSource; set { dataSource = value; RefreshDataSource(); } }

        public void RefreshDataSource() => mainView?.RefreshView();

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Contains }

    public enum FixedStyle { None, Left, Right }

    /// <summary>
    /// A column shows when Visible, at VisibleIndex among the visible columns of its view; any
    /// change shows at once.
    /// </summary>
    public class GridColumn
    {
        internal int visibleIndex = -1;
        string caption, fieldName;
        int width = 75;
        RepositoryItem columnEdit;

        internal ColumnView View { get; set; }

        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; View?.LayoutChanged(); } }
        public string FieldName { get => fieldName; set { fieldName = value; View?.LayoutChanged(); } }
        public int Width { get => width; set { width = value; View?.LayoutChanged(); } }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; View?.LayoutChanged(); } }
        /// <summary>
        /// This stub stores Fixed and ignores it; DevExpress keeps a column fixed Left or Right in
        /// place while the other columns scroll.
        /// </summary>
        public FixedStyle Fixed { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public bool Visible
        {
            get => visibleIndex >= 0;
            set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; }
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            set { if (View == null) visibleIndex = value; else View.MoveColumn(this, value); }
        }
    }

    public class TileViewColumn : GridColumn { }

    public class OptionsColumn
    {
        public bool AllowFocus { get; set; } = true;
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> columns = new List<GridColumn>();
        readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public int Count => columns.Count;
        public GridColumn this[int index] => columns[index];

        /// <summary>The column bound to fieldName, or null.</summary>
        public GridColumn this[string fieldName] => columns.FirstOrDefault(c => c.FieldName == fieldName);

        public void Add(GridColumn column)
        {
            columns.Add(column);
            column.View = view;
            view.MoveColumn(column, column.visibleIndex);
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) Add(column);
        }

        public bool Contains(GridColumn column) => columns.Contains(column);

        public void Clear()
        {
            columns.ForEach(c => c.View = null);
            columns.Clear();
            view.LayoutChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A way of showing a grid control's rows in the control it displays.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }

        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;

        public void BeginInit() { }
        public void EndInit() { }

        internal abstract Control Display { get; }

        /// <summary>Shows the grid control's current data source and the view's columns.</summary>
        internal abstract void RefreshView();

        protected void OnDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);
        protected void OnKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
    }

    /// <summary>The active filter's text; no filter is ever set here.</summary>
    public class ViewFilter
    {
        public string Expression { get; } = string.Empty;
    }

    public abstract class ColumnView : BaseView
    {
        bool populating;

        protected ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public object DataSource => GridControl?.DataSource;
        public ViewFilter ActiveFilter { get; } = new ViewFilter();
        public bool ActiveFilterEnabled { get; set; } = true;
        /// <summary>
        /// Setting a criteria filters no rows in this stub, unlike DevExpress, which shows only the
        /// rows that match it.
        /// </summary>
        public CriteriaOperator ActiveFilterCriteria { get; set; }
        /// <summary>
        /// Entries added here sort nothing in this stub; in DevExpress they set the order of the
        /// view's rows.
        /// </summary>
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();

        /// <summary>The focused row's item: a DataRowView for a DataView, else the list's object.</summary>
        public abstract object GetFocusedRow();

        internal IList Rows => ListBindingHelper.GetList(DataSource) as IList;

        internal IEnumerable<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);

        /// <summary>Puts the column at index among the visible ones (hides it when index is negative).</summary>
        internal void MoveColumn(GridColumn column, int index)
        {
            List<GridColumn> order = VisibleColumns.Where(c => c != column).ToList();
            column.visibleIndex = -1;
            if (index >= 0) order.Insert(Math.Min(index, order.Count), column);
            for (int i = 0; i < order.Count; i++) order[i].visibleIndex = i;
            LayoutChanged();
        }

        internal void LayoutChanged()
        {
            if (!populating) RefreshView();
        }

        /// <summary>Makes one visible column per field of the data source.</summary>
        protected void PopulateColumns()
        {
            populating = true;
            foreach (PropertyDescriptor field in ListBindingHelper.GetListItemProperties(DataSource))
                Columns.Add(new GridColumn { FieldName = field.Name, Name = "col" + field.Name, Visible = true });
            populating = false;
        }
    }
}
