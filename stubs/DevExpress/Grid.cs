// Part of the DevExpress stand-in (see Utils.cs): DevExpress.XtraGrid. A GridControl shows the
// rows of its DataSource through its MainView: a GridView as a DataGridView, a TileView as tiles
// laid out by its template, a LayoutView as cards. Row handles are indexes into the rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewFocusEventArgs : EventArgs
    {
    }

    public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);

    public class ViewRepositoryCollection : List<BaseView>
    {
    }

    public class NavigatorButton
    {
        public object Tag { get; set; }
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
    }

    public class ControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private object _dataSource;
        private BaseView _mainView;

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public object MenuManager { get; set; }

        public event ViewFocusEventHandler FocusedViewChanged;

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _mainView?.Bind(true);
            }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView == value)
                    return;
                if (_mainView != null)
                    Controls.Remove(_mainView.Display);
                _mainView = value;
                if (value == null)
                    return;
                value.GridControl = this;
                if (!ViewCollection.Contains(value))
                    ViewCollection.Add(value);
                value.Display.Dock = DockStyle.Fill;
                Controls.Add(value.Display);
                value.Bind();
                FocusedViewChanged?.Invoke(this, new ViewFocusEventArgs());
            }
        }

        public void RefreshDataSource()
        {
            _mainView?.Bind();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The rows of DataSource: the list itself when it is one, so deleting a row removes it
        /// there too; a deferred sequence is read once.
        /// </summary>
        internal IList Rows()
        {
            switch (_dataSource)
            {
                case null: return new List<object>();
                case IList list: return list;
                case IListSource source: return source.GetList();
                case IEnumerable sequence: return sequence.Cast<object>().ToList();
                default: return new List<object> { _dataSource };
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnEditForm
    {
        public int VisibleIndex { get; set; }
    }

    public class GridColumn : Component
    {
        private bool _visible;
        private int _visibleIndex = -1;
        private string _caption;
        private int _width = 75;

        public string Name { get; set; }
        public string FieldName { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public int MinWidth { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();
        public Data.UnboundColumnType UnboundType { get; set; }
        public ColumnView View { get; internal set; }

        public string Caption
        {
            get { return string.IsNullOrEmpty(_caption) ? FieldName : _caption; }
            set { _caption = value; View?.ColumnsChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (value && _visibleIndex < 0)
                    _visibleIndex = View?.Columns.Count(c => c.Visible && c != this) ?? 0;
                View?.ColumnsChanged();
            }
        }

        public int VisibleIndex
        {
            get { return _visible ? _visibleIndex : -1; }
            set
            {
                _visibleIndex = value;
                _visible = value >= 0;
                View?.ColumnsChanged();
            }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; View?.ColumnsChanged(); }
        }
    }

    public class LayoutViewColumn : GridColumn
    {
        public Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }

    public class TileViewColumn : GridColumn
    {
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly ColumnView _view;

        internal GridColumnCollection(ColumnView view)
        {
            _view = view;
        }

        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public new void AddRange(IEnumerable<GridColumn> columns)
        {
            foreach (var column in columns)
                Add(column);
        }

        public new void Add(GridColumn column)
        {
            column.View = _view;
            base.Add(column);
            _view.ColumnsChanged();
        }

        /// <summary>
        /// Unlike DevExpress, where AddField adds a hidden column and AddVisible adds a shown one,
        /// this stub makes the new column visible at once, at the end of the visible order.
        /// </summary>
        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName };
            Add(column);
            column.Visible = true;
            return column;
        }

        public new void Clear()
        {
            base.Clear();
            _view.ColumnsChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
        }

        public Utils.Drawing.GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }

        /// <summary>
        /// The default drawing of an empty view draws nothing, so there is nothing to do first.
        /// </summary>
        public void DefaultDraw()
        {
        }
    }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText, object row)
        {
            ErrorText = errorText;
            Row = row;
        }

        public string ErrorText { get; set; }
        public object Row { get; }
        public string WindowCaption { get; set; } = "Fejl";
        public ExceptionMode ExceptionMode { get; set; }
    }

    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }

        public bool IsFocusedView => GridControl != null && GridControl.MainView == this;

        /// <summary>
        /// The control that shows this view inside its GridControl.
        /// </summary>
        internal abstract Control Display { get; }

        /// <summary>
        /// Shows the grid's rows; for a new data source the focus moves to its first row.
        /// </summary>
        internal abstract void Bind(bool newSource = false);

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool AutoFocusCardOnScrolling { get; set; }
    }

    public class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool ClearFindOnClose { get; set; }
        public string FindNullPrompt { get; set; }
        public Grid.GridFindPanelLocation FindPanelLocation { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool MultiSelect { get; set; }
    }

    public class ColumnViewOptionsView
    {
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowHeaderPanel { get; set; }
        public Layout.LayoutViewMode ViewMode { get; set; }
    }

    /// <summary>
    /// A view of rows and columns: row handles, focus, values by column.
    /// </summary>
    public abstract class ColumnView : BaseView
    {
        private int _focusedRowHandle = int.MinValue;
        protected IList Data = new List<object>();
        protected readonly HashSet<int> Selected = new HashSet<int>();

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler DoubleClick;
        public event EventHandler Click;

        public int RowCount => Data.Count;

        public int FocusedRowHandle
        {
            get { return _focusedRowHandle; }
            set
            {
                var handle = Data.Count == 0 ? int.MinValue : Math.Max(0, Math.Min(value, Data.Count - 1));
                if (handle == _focusedRowHandle)
                    return;
                var prev = _focusedRowHandle;
                _focusedRowHandle = handle;
                if (!Selected.Contains(handle) || Selected.Count > 1)
                {
                    Selected.Clear();
                    if (handle >= 0)
                        Selected.Add(handle);
                }
                ShowFocus();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
            }
        }

        /// <summary>
        /// Row handles here are always positions in the bound list, since this stub neither sorts
        /// nor groups. In DevExpress, a sorted or grouped view gives handles that differ from data
        /// source indexes, and GetDataSourceRowIndex converts between them.
        /// </summary>
        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < Data.Count ? Data[rowHandle] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetRowCellValue(rowHandle, column?.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            if (row == null || fieldName == null)
                return null;
            return TypeDescriptor.GetProperties(row)[fieldName]?.GetValue(row);
        }

        public object GetFocusedRowCellValue(GridColumn column)
        {
            return GetRowCellValue(FocusedRowHandle, column);
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null)
                return "";
            var value = GetRowCellValue(rowHandle, column);
            if (column.ColumnEdit is RepositoryItemLookUpEdit lookUp && lookUp.RowOf(value) is object row)
                return lookUp.DisplayOf(row);
            return column.DisplayFormat.Format(value);
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            return GetRowCellDisplayText(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName });
        }

        public int[] GetSelectedRows()
        {
            return Selected.Where(h => h < Data.Count).OrderBy(h => h).ToArray();
        }

        public void DeleteRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= Data.Count)
                return;
            Data.RemoveAt(rowHandle);
            Render();
            var prev = _focusedRowHandle;
            _focusedRowHandle = int.MinValue;
            FocusedRowHandle = Math.Min(prev, Data.Count - 1);
        }

        public void RefreshData()
        {
            Render();
        }

        public void Focus()
        {
            Display.Focus();
        }

        internal override void Bind(bool newSource = false)
        {
            Data = GridControl?.Rows() ?? new List<object>();
            Selected.RemoveWhere(h => h >= Data.Count);
            Render();
            if (newSource)
            {
                // As the grid does: the focus moves to the new list's first row, or to none when
                // it is empty, and FocusedRowChanged is raised either way.
                var prev = _focusedRowHandle;
                _focusedRowHandle = Data.Count == 0 ? int.MinValue : 0;
                Selected.Clear();
                if (Data.Count > 0)
                    Selected.Add(0);
                ShowFocus();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, _focusedRowHandle));
            }
            else if (Data.Count == 0)
            {
                _focusedRowHandle = int.MinValue;
                Selected.Clear();
            }
            else if (_focusedRowHandle < 0 || _focusedRowHandle >= Data.Count)
                FocusedRowHandle = 0;
            else
                ShowFocus();
        }

        /// <summary>
        /// The columns to show: the visible ones in their order, or, where the view defines none,
        /// one for each property of the rows.
        /// </summary>
        protected List<GridColumn> VisibleColumns()
        {
            if (Columns.Count > 0)
                return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var first = Data.Count > 0 ? Data[0] : null;
            if (first == null)
                return new List<GridColumn>();
            return TypeDescriptor.GetProperties(first).Cast<PropertyDescriptor>()
                .Select(p => new GridColumn { FieldName = p.Name }).ToList();
        }

        internal void ColumnsChanged()
        {
            if (GridControl != null && GridControl.MainView == this)
                Render();
        }

        /// <summary>
        /// Shows the rows anew.
        /// </summary>
        protected abstract void Render();

        /// <summary>
        /// Shows which row has the focus.
        /// </summary>
        protected abstract void ShowFocus();

        protected void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        protected void RaiseDoubleClick()
        {
            DoubleClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A click on a row: it takes the focus; with Ctrl in a multi-select view it is added to or
        /// taken from the selection.
        /// </summary>
        protected void ClickRow(int rowHandle)
        {
            if (OptionsSelection.MultiSelect && (Control.ModifierKeys & Keys.Control) != 0)
            {
                if (!Selected.Remove(rowHandle))
                    Selected.Add(rowHandle);
                var prev = _focusedRowHandle;
                _focusedRowHandle = rowHandle;
                ShowFocus();
                if (prev != rowHandle)
                    FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, rowHandle));
            }
            else
            {
                FocusedRowHandle = rowHandle;
                Selected.Clear();
                Selected.Add(rowHandle);
                ShowFocus();
            }
        }
    }
}
