// Part of the DevExpress stand-in (see Utils.cs): the grid's views - GridView over a
// DataGridView, TileView as painted tiles, LayoutView as cards.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.TableLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridFindPanelLocation { Default, Top, Bottom }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class GridOptionsScrollAnnotations
    {
        public DefaultBoolean ShowFocusedRow { get; set; }
    }

    /// <summary>
    /// Rows and columns in a DataGridView; editable cells write back to the row objects.
    /// </summary>
    public class GridView : ColumnView
    {
        private readonly DataGridView _grid;
        private List<GridColumn> _shown = new List<GridColumn>();
        private bool _rendering;
        private bool _rowModified;

        public GridView()
        {
            _grid = new DataGridView
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                RowHeadersWidth = 24,
                BackgroundColor = SystemColors.Window,
                EditMode = DataGridViewEditMode.EditOnEnter
            };
            _grid.CurrentCellChanged += (s, e) =>
            {
                if (!_rendering && _grid.CurrentCell != null)
                    FocusedRowHandle = _grid.CurrentCell.RowIndex;
            };
            _grid.SelectionChanged += (s, e) =>
            {
                if (_rendering)
                    return;
                Selected.Clear();
                foreach (DataGridViewRow row in _grid.SelectedRows)
                    Selected.Add(row.Index);
            };
            _grid.CellClick += (s, e) => RaiseClick();
            _grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) RaiseDoubleClick(); };
            _grid.CellFormatting += Format;
            _grid.CellValueChanged += CellChanged;
            _grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (_grid.IsCurrentCellDirty && (_grid.CurrentCell is DataGridViewComboBoxCell || _grid.CurrentCell is DataGridViewCheckBoxCell))
                    _grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            // The sender is a new ButtonEdit carrying the cell's value, not the grid's in-place
            // editor as in DevExpress.
            _grid.CellContentClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && _shown[e.ColumnIndex].ColumnEdit is RepositoryItemButtonEdit button)
                    button.RaiseClick(new ButtonEdit(button) { EditValue = GetRowCellValue(e.RowIndex, _shown[e.ColumnIndex]) });
            };
            _grid.RowValidating += Validate;
            _grid.DataError += (s, e) => e.ThrowException = false;
            _grid.Paint += PaintEmpty;
        }

        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsScrollAnnotations OptionsScrollAnnotations { get; } = new GridOptionsScrollAnnotations();

        public event CellValueChangedEventHandler CellValueChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event RowStyleEventHandler RowStyle;

        internal override Control Display => _grid;

        public void BestFitColumns()
        {
            _grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        public void PostEditor()
        {
            _grid.EndEdit();
        }

        /// <summary>
        /// Marks the focused row's cell of column (the whole row where column is null) with the
        /// error text; an empty text clears it.
        /// </summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            if (FocusedRowHandle < 0 || FocusedRowHandle >= _grid.Rows.Count)
                return;
            var row = _grid.Rows[FocusedRowHandle];
            var index = column == null ? -1 : _shown.IndexOf(column);
            if (index < 0)
                row.ErrorText = errorText;
            else
                row.Cells[index].ErrorText = errorText;
        }

        /// <summary>
        /// Writes the shown columns and rows, with their captions and values, to an Excel file.
        /// </summary>
        public void ExportToXlsx(string filePath)
        {
            // Cells are written as raw values keyed by caption. Formats and appearances are not
            // carried over as they are in the DevExpress export, and two columns with the same
            // caption share one Excel column.
            var columns = VisibleColumns();
            var rows = Enumerable.Range(0, RowCount).Select(h =>
            {
                IDictionary<string, object> values = new Dictionary<string, object>();
                foreach (var column in columns)
                    values[column.Caption] = GetRowCellValue(h, column);
                return values;
            }).ToList();
            MiniExcelLibs.MiniExcel.SaveAs(filePath, rows, overwriteFile: true);
        }

        protected override void Render()
        {
            _rendering = true;
            // Mono's DataGridView, editing on enter, starts an editor on the first cell before its
            // value is added and later writes that empty editor back: it edits nothing until the
            // rows stand.
            _grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            try
            {
                _grid.Rows.Clear();
                _grid.Columns.Clear();
                _shown = VisibleColumns();
                var readOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
                _grid.ReadOnly = readOnly;
                _grid.MultiSelect = OptionsSelection.MultiSelect;
                foreach (var column in _shown)
                {
                    var cell = MakeColumn(column);
                    cell.HeaderText = column.Caption;
                    cell.Width = Math.Max(column.Width, 20);
                    cell.ReadOnly = readOnly || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || column.ColumnEdit?.ReadOnly == true;
                    _grid.Columns.Add(cell);
                }
                if (_shown.Count == 0)
                    return;
                for (var h = 0; h < Data.Count; h++)
                    _grid.Rows.Add(_shown.Select(c => GetRowCellValue(h, c)).ToArray());
            }
            finally
            {
                _grid.EditMode = DataGridViewEditMode.EditOnEnter;
                _rendering = false;
            }
        }

        private static DataGridViewColumn MakeColumn(GridColumn column)
        {
            switch (column.ColumnEdit)
            {
                case RepositoryItemLookUpEdit lookUp:
                    var combo = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, FlatStyle = FlatStyle.Flat };
                    foreach (var row in lookUp.Rows())
                        combo.Items.Add(new LookUpItem(lookUp.ValueOf(row), lookUp.DisplayOf(row)));
                    combo.ValueMember = "Value";
                    combo.DisplayMember = "Text";
                    return combo;
                // Date, combo box and checked combo box items fall through to text cells, so those
                // cells are edited as plain text with no calendar or drop-down. Other button
                // editors become push-button cells.
                case RepositoryItemButtonEdit _ when !(column.ColumnEdit is RepositoryItemDateEdit) && !(column.ColumnEdit is RepositoryItemComboBox) && !(column.ColumnEdit is RepositoryItemCheckedComboBoxEdit):
                    return new DataGridViewButtonColumn { Text = column.Caption, UseColumnTextForButtonValue = false };
                case RepositoryItemCheckEdit _:
                    return new DataGridViewCheckBoxColumn();
                default:
                    return new DataGridViewTextBoxColumn();
            }
        }

        protected override void ShowFocus()
        {
            if (_rendering || FocusedRowHandle < 0 || FocusedRowHandle >= _grid.Rows.Count || _grid.Columns.Count == 0)
                return;
            _rendering = true;
            try
            {
                if (_grid.CurrentCell == null || _grid.CurrentCell.RowIndex != FocusedRowHandle)
                    _grid.CurrentCell = _grid.Rows[FocusedRowHandle].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                foreach (DataGridViewRow row in _grid.Rows)
                    row.Selected = Selected.Contains(row.Index);
            }
            finally
            {
                _rendering = false;
            }
        }

        private void Format(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= _shown.Count)
                return;
            var column = _shown[e.ColumnIndex];
            if (!(e.Value is bool) && e.Value != null)
            {
                e.Value = GetRowCellDisplayText(e.RowIndex, column);
                e.FormattingApplied = true;
            }
            // Only the back and fore colors put on this appearance take effect; fonts and custom
            // painting have no effect. RowStyle is raised for every cell, after CustomDrawCell and
            // on the same appearance, so its colors win; DevExpress raises it once per row.
            var appearance = new AppearanceObject();
            CustomDrawCell?.Invoke(this, new RowCellCustomDrawEventArgs(e.RowIndex, column, GetRowCellValue(e.RowIndex, column), appearance));
            RowStyle?.Invoke(this, new RowStyleEventArgs(e.RowIndex, appearance));
            if (!appearance.BackColor.IsEmpty)
                e.CellStyle.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty)
                e.CellStyle.ForeColor = appearance.ForeColor;
        }

        private void CellChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_rendering || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            var column = _shown[e.ColumnIndex];
            var row = GetRow(e.RowIndex);
            var value = _grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            var property = row == null || column.FieldName == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName];
            if (property != null && !property.IsReadOnly)
            {
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                try
                {
                    property.SetValue(row, value == null || value is DBNull || (value is string s && s.Length == 0 && type != typeof(string))
                        ? null
                        : type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                {
                    _grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = ex.Message;
                    return;
                }
            }
            _rowModified = true;
            // The sender is a new SearchLookUpEdit holding the value for search look-ups, and the
            // GridView itself for every other item. In DevExpress the sender is the active
            // in-place editor.
            if (column.ColumnEdit is RepositoryItemSearchLookUpEdit search)
                search.RaiseEditValueChanged(new SearchLookUpEdit(search) { EditValue = value });
            else if (column.ColumnEdit != null)
                column.ColumnEdit.RaiseEditValueChanged(this);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
        }

        private void Validate(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (_rendering || !_rowModified || e.RowIndex < 0 || e.RowIndex >= Data.Count)
                return;
            var args = new ValidateRowEventArgs(e.RowIndex, GetRow(e.RowIndex));
            ValidateRow?.Invoke(this, args);
            if (args.Valid)
            {
                _rowModified = false;
                _grid.Rows[e.RowIndex].ErrorText = "";
                return;
            }
            var invalid = new InvalidRowExceptionEventArgs(args.ErrorText, args.Row);
            InvalidRowException?.Invoke(this, invalid);
            // ThrowException falls to the default branch and shows the message box instead of
            // throwing as DevExpress does.
            switch (invalid.ExceptionMode)
            {
                case ExceptionMode.Ignore:
                    _rowModified = false;
                    break;
                case ExceptionMode.NoAction:
                    _grid.Rows[e.RowIndex].ErrorText = args.ErrorText;
                    e.Cancel = true;
                    break;
                default:
                    _grid.Rows[e.RowIndex].ErrorText = args.ErrorText;
                    MessageBox.Show(args.ErrorText, invalid.WindowCaption);
                    e.Cancel = true;
                    break;
            }
        }

        private void PaintEmpty(object sender, PaintEventArgs e)
        {
            if (Data.Count > 0 || CustomDrawEmptyForeground == null)
                return;
            var top = _grid.ColumnHeadersVisible ? _grid.ColumnHeadersHeight : 0;
            var bounds = new Rectangle(0, top, _grid.ClientSize.Width, _grid.ClientSize.Height - top);
            CustomDrawEmptyForeground(this, new CustomDrawEventArgs(new Utils.Drawing.GraphicsCache(e.Graphics), bounds, new AppearanceObject { Font = _grid.Font }));
        }

        private class LookUpItem
        {
            public LookUpItem(object value, string text)
            {
                Value = value;
                Text = text;
            }

            public object Value { get; }
            public string Text { get; }

            // Mono's combo box cell lists its items by ToString, whatever its DisplayMember.
            public override string ToString()
            {
                return Text;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    public class TileViewItemElement
    {
        public GridColumn Column { get; set; }
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class TileViewItem
    {
        public List<TileViewItemElement> Elements { get; } = new List<TileViewItemElement>();
    }

    public class TileViewItemCustomizeEventArgs : EventArgs
    {
        public TileViewItemCustomizeEventArgs(int rowHandle, TileViewItem item)
        {
            RowHandle = rowHandle;
            Item = item;
        }

        public int RowHandle { get; }
        public TileViewItem Item { get; }
    }

    public delegate void TileViewItemCustomizeEventHandler(object sender, TileViewItemCustomizeEventArgs e);

    public class TileViewItemAppearances
    {
        public AppearanceObject ItemFocused { get; } = new AppearanceObject();
        public AppearanceObject ItemNormal { get; } = new AppearanceObject();
    }

    public class TileViewOptionsTiles
    {
        public bool HighlightFocusedTileOnGridLoad { get; set; }
        public Size ItemSize { get; set; } = new Size(250, 120);
        public Orientation Orientation { get; set; }
        public int RowCount { get; set; }
    }

    /// <summary>
    /// A tile per row, its elements placed in the template's rows and columns.
    /// </summary>
    public class TileView : ColumnView
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { AutoScroll = true, BackColor = SystemColors.Window };

        public TileViewItemAppearances Appearance { get; } = new TileViewItemAppearances();
        public Color FocusBorderColor { get; set; } = Color.Blue;
        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();
        public List<TableColumnDefinition> TileColumns { get; } = new List<TableColumnDefinition>();
        public List<TableRowDefinition> TileRows { get; } = new List<TableRowDefinition>();
        public List<TableSpan> TileSpans { get; } = new List<TableSpan>();
        public List<TileViewItemElement> TileTemplate { get; } = new List<TileViewItemElement>();

        public event TileViewItemCustomizeEventHandler ItemCustomize;

        internal override Control Display => _panel;

        protected override void Render()
        {
            _panel.SuspendLayout();
            foreach (Control tile in _panel.Controls.Cast<Control>().ToList())
                tile.Dispose();
            for (var h = 0; h < Data.Count; h++)
            {
                var item = new TileViewItem();
                foreach (var element in TileTemplate)
                    item.Elements.Add(new TileViewItemElement { Column = element.Column, ColumnIndex = element.ColumnIndex, RowIndex = element.RowIndex, Text = element.Text, TextAlignment = element.TextAlignment, Image = element.ImageOptions.Image });
                // Handlers get per-row copies of the template elements. Only the column, cell
                // indexes, text, text alignment and the template's image reach the tile, so other
                // element settings are dropped.
                ItemCustomize?.Invoke(this, new TileViewItemCustomizeEventArgs(h, item));
                var handle = h;
                var tile = new Tile(this, handle, item) { Size = OptionsTiles.ItemSize, Margin = new Padding(6) };
                tile.Click += (s, e) => { ClickRow(handle); RaiseClick(); };
                tile.DoubleClick += (s, e) => { ClickRow(handle); RaiseDoubleClick(); };
                _panel.Controls.Add(tile);
            }
            _panel.ResumeLayout();
        }

        protected override void ShowFocus()
        {
            foreach (Control tile in _panel.Controls)
                tile.Invalidate();
            if (FocusedRowHandle >= 0 && FocusedRowHandle < _panel.Controls.Count)
                _panel.ScrollControlIntoView(_panel.Controls[FocusedRowHandle]);
        }

        private class Tile : Control
        {
            private readonly TileView _view;
            private readonly int _handle;
            private readonly TileViewItem _item;

            public Tile(TileView view, int handle, TileViewItem item)
            {
                _view = view;
                _handle = handle;
                _item = item;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
                BackColor = Color.FromArgb(235, 241, 250);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var g = e.Graphics;
                var focused = _view.FocusedRowHandle == _handle || _view.Selected.Contains(_handle);
                // Tiles are painted with fixed colors and black text. ItemNormal and every
                // ItemFocused setting but its font are ignored, unlike DevExpress, which paints
                // tiles with those appearances.
                g.Clear(focused ? Color.FromArgb(205, 222, 245) : BackColor);
                // Only Length.Value is read, so the length type is ignored: a positive value
                // counts as pixels, and 0 takes an equal share of the rest. A star-sized column of
                // value 1 is thus 1 pixel wide here. For lengths 60, 0, 0 on a 250-wide tile, the
                // room is 242, the share is (242 - 60) / 2 = 91, and the edges are 4, 64, 155,
                // 246.
                var xs = Cuts(_view.TileColumns.Select(c => c.Length.Value).ToList(), Width - 8, 4);
                var ys = Cuts(_view.TileRows.Select(r => r.Length.Value).ToList(), Height - 8, 4);
                foreach (var element in _item.Elements)
                {
                    var span = _view.TileSpans.FirstOrDefault(s => s.RowIndex == element.RowIndex && s.ColumnIndex == element.ColumnIndex);
                    var col = Math.Min(element.ColumnIndex, xs.Count - 2);
                    var row = Math.Min(element.RowIndex, ys.Count - 2);
                    var right = Math.Min(col + (span?.ColumnSpan ?? 1), xs.Count - 1);
                    var bottom = Math.Min(row + (span?.RowSpan ?? 1), ys.Count - 1);
                    var bounds = Rectangle.FromLTRB(xs[col], ys[row], xs[right], ys[bottom]);
                    // Images are drawn at most 32 pixels square in the cell's top-right corner,
                    // whatever the element's alignment.
                    if (element.Image != null)
                    {
                        var size = Math.Min(Math.Min(bounds.Width, bounds.Height), 32);
                        g.DrawImage(element.Image, new Rectangle(bounds.Right - size, bounds.Top, size, size));
                        continue;
                    }
                    var text = element.Column != null ? _view.GetRowCellDisplayText(_handle, element.Column) : element.Text;
                    var font = focused && _view.Appearance.ItemFocused.Font != null ? _view.Appearance.ItemFocused.Font : Font;
                    using (var format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center, Alignment = Alignment(element.TextAlignment) })
                        g.DrawString(text, font, Brushes.Black, bounds, format);
                }
                if (focused)
                    using (var pen = new Pen(_view.FocusBorderColor, 2))
                        g.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
            }

            private static StringAlignment Alignment(TileItemContentAlignment alignment)
            {
                switch (alignment)
                {
                    case TileItemContentAlignment.TopRight:
                    case TileItemContentAlignment.MiddleRight:
                    case TileItemContentAlignment.BottomRight: return StringAlignment.Far;
                    case TileItemContentAlignment.TopCenter:
                    case TileItemContentAlignment.MiddleCenter:
                    case TileItemContentAlignment.BottomCenter: return StringAlignment.Center;
                    default: return StringAlignment.Near;
                }
            }

            /// <summary>
            /// The edges of the cells: fixed lengths as they are, the cells of length 0 sharing
            /// what is left.
            /// </summary>
            private static List<int> Cuts(List<double> lengths, int room, int start)
            {
                if (lengths.Count == 0)
                    lengths = new List<double> { 0 };
                var free = lengths.Count(l => l <= 0);
                var share = free == 0 ? 0 : Math.Max(0, room - lengths.Where(l => l > 0).Sum()) / free;
                var cuts = new List<int> { start };
                foreach (var length in lengths)
                    cuts.Add(cuts.Last() + (int)(length > 0 ? length : share));
                return cuts;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    public class LayoutViewField : XtraLayout.BaseLayoutItem
    {
        public int EditorPreferredWidth { get; set; }
        public bool StartNewLine { get; set; }
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    public class LayoutViewCard : XtraLayout.LayoutControlGroup
    {
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
    }

    public class LayoutViewOptionsCarouselMode
    {
        public int CardCount { get; set; }
        public int Radius { get; set; }
    }

    /// <summary>
    /// A card per row: the caption by CardCaptionFormat ({0} row number, {1} row count, {2} on
    /// the columns' values), then the columns whose fields are not hidden.
    /// </summary>
    public class LayoutView : ColumnView
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { AutoScroll = true, BackColor = SystemColors.Window };

        public string CardCaptionFormat { get; set; } = "{0}";
        public Size CardMinSize { get; set; } = new Size(200, 110);
        public List<XtraLayout.BaseLayoutItem> HiddenItems { get; } = new List<XtraLayout.BaseLayoutItem>();
        public LayoutViewOptionsCarouselMode OptionsCarouselMode { get; } = new LayoutViewOptionsCarouselMode();
        public LayoutViewCard TemplateCard { get; set; }

        internal override Control Display => _panel;

        protected override void Render()
        {
            _panel.SuspendLayout();
            foreach (Control card in _panel.Controls.Cast<Control>().ToList())
                card.Dispose();
            var columns = Columns.Count > 0 ? Columns.ToList() : VisibleColumns();
            var fields = columns.Where(c => !(c is LayoutViewColumn l && HiddenItems.Contains(l.LayoutViewField))).ToList();
            for (var h = 0; h < Data.Count; h++)
            {
                var handle = h;
                var values = new object[] { h + 1, Data.Count }.Concat(columns.Select(c => (object)GetRowCellDisplayText(handle, c))).ToArray();
                string caption;
                try { caption = string.Format(CardCaptionFormat, values); }
                catch (FormatException) { caption = CardCaptionFormat; }
                // Each card is a Label of plain text. TemplateCard, the carousel options and any
                // field layout are not used, unlike DevExpress, which builds cards from the
                // template. With three fields the height is at least 18 * 4 + 10 = 82, so
                // CardMinSize's 110 applies. The width is never below 220.
                var card = new Label
                {
                    AutoSize = false,
                    Size = new Size(Math.Max(CardMinSize.Width, 220), Math.Max(CardMinSize.Height, 18 * (fields.Count + 1) + 10)),
                    BorderStyle = BorderStyle.FixedSingle,
                    Margin = new Padding(6),
                    Padding = new Padding(4),
                    Text = caption + Environment.NewLine + string.Join(Environment.NewLine, fields.Select(c => c.Caption + ": " + GetRowCellDisplayText(handle, c)))
                };
                card.Click += (s, e) => { ClickRow(handle); RaiseClick(); };
                card.DoubleClick += (s, e) => RaiseDoubleClick();
                _panel.Controls.Add(card);
            }
            _panel.ResumeLayout();
        }

        protected override void ShowFocus()
        {
            // Only the focused card is colored; selected cards look like the rest.
            for (var h = 0; h < _panel.Controls.Count; h++)
                _panel.Controls[h].BackColor = h == FocusedRowHandle ? Color.FromArgb(205, 222, 245) : SystemColors.Window;
            if (FocusedRowHandle >= 0 && FocusedRowHandle < _panel.Controls.Count)
                _panel.ScrollControlIntoView(_panel.Controls[FocusedRowHandle]);
        }
    }
}
