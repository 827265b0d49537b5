// Part of the DevExpress stand-in (see Utils.cs): editor settings (RepositoryItem*) and the
// editor helper types of DevExpress.XtraEditors.Controls. Each repository item creates its
// editor control, for bar items and grid cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Close, Delete, OK, Plus, Minus }
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        /// <summary>
        /// Only the kind, caption, enabled and visible flags, image options and tag are kept. The
        /// width, side, shortcut, the four appearances and the tool-tip arguments are dropped,
        /// whereas the DevExpress constructor stores them all.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
            AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor)
        {
            Kind = kind;
            Caption = caption;
            Enabled = enabled;
            Visible = visible;
            ImageOptions = imageOptions;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public object Tag { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
    }

    /// <summary>
    /// The items of a combo box; the editors showing them follow each change.
    /// </summary>
    public class ComboBoxItemCollection : List<object>
    {
        /// <summary>
        /// Only Add, AddRange and Clear raise Changed in this stub. Remove, Insert and the indexer
        /// change the list without the editors learning of it, while the DevExpress collection
        /// reports every change.
        /// </summary>
        internal event Action Changed;

        public new void Add(object item)
        {
            base.Add(item);
            Changed?.Invoke();
        }

        public new void AddRange(IEnumerable<object> items)
        {
            base.AddRange(items);
            Changed?.Invoke();
        }

        public new void Clear()
        {
            base.Clear();
            Changed?.Invoke();
        }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value;
            Description = description;
            CheckState = checkState;
            Enabled = enabled;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; }

        public override string ToString()
        {
            return Description ?? Convert.ToString(Value);
        }
    }

    public class CheckedListBoxItemCollection : List<CheckedListBoxItem>
    {
        public CheckedListBoxItem Add(object value, string description, CheckState checkState, bool enabled)
        {
            var item = new CheckedListBoxItem(value, description, checkState, enabled);
            Add(item);
            return item;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; }
    }

    public class MaskSettings
    {
        /// <summary>
        /// The setting is dropped, so no mask is applied. In DevExpress, Set stores the named mask
        /// setting for the editor.
        /// </summary>
        public void Set(string name, object value)
        {
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView { Default, Classic, Vista, TouchUI }

    /// <summary>
    /// Settings of an editor; the editor controls read them, and in-place editors raise the
    /// item's events with themselves as sender.
    /// </summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }
        public string NullText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();

        public event EventHandler EditValueChanged;
        public event EventHandler Click;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// A new editor control on these settings.
        /// </summary>
        public abstract BaseEdit CreateEditor();

        internal void RaiseEditValueChanged(object sender)
        {
            EditValueChanged?.Invoke(sender, EventArgs.Empty);
        }

        internal void RaiseClick(object sender)
        {
            Click?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public Mask.MaskSettings MaskSettings { get; } = new Mask.MaskSettings();
        public char PasswordChar { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new TextEdit(this);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override BaseEdit CreateEditor()
        {
            return new MemoEdit(this);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new ButtonEdit(this);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public CalendarView CalendarView { get; set; }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
        public DefaultBoolean VistaDisplayMode { get; set; }
        public VistaCalendarInitialViewStyle VistaCalendarInitialViewStyle { get; set; }
        public VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new DateEdit(this);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool PopupSizeable { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new ComboBoxEdit(this);
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';

        public override BaseEdit CreateEditor()
        {
            return new CheckedComboBoxEdit(this);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        public object DataSource { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public BestFitMode BestFitMode { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new LookUpEdit(this);
        }

        /// <summary>
        /// The rows of DataSource.
        /// </summary>
        internal List<object> Rows()
        {
            var rows = new List<object>();
            if (DataSource is IEnumerable list && !(DataSource is string))
                foreach (var row in list)
                    rows.Add(row);
            return rows;
        }

        /// <summary>
        /// With no ValueMember the row's Key (a dictionary's entries), else the row itself.
        /// </summary>
        internal object ValueOf(object row)
        {
            return Member(row, string.IsNullOrEmpty(ValueMember) ? "Key" : ValueMember) ?? row;
        }

        /// <summary>
        /// With no DisplayMember the row's Value (a dictionary's entries), else the row itself.
        /// </summary>
        internal string DisplayOf(object row)
        {
            return Convert.ToString(Member(row, string.IsNullOrEmpty(DisplayMember) ? "Value" : DisplayMember) ?? row);
        }

        internal object RowOf(object value)
        {
            return Rows().Find(r => Equals(Convert.ToString(ValueOf(r)), Convert.ToString(value)));
        }

        private static object Member(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member))
                return null;
            return TypeDescriptor.GetProperties(row)[member]?.GetValue(row);
        }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemLookUpEdit
    {
        private XtraGrid.Views.Grid.GridView _view;

        public XtraGrid.Views.Grid.GridView PopupView
        {
            get { return View; }
            set { _view = value; }
        }

        public XtraGrid.Views.Grid.GridView View
        {
            get { return _view ?? (_view = new XtraGrid.Views.Grid.GridView()); }
        }

        public override BaseEdit CreateEditor()
        {
            return new SearchLookUpEdit(this);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new CheckEdit(this);
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public int ColumnIndent { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        public event EventHandler SelectedIndexChanged;

        public override BaseEdit CreateEditor()
        {
            return new RadioGroup(this);
        }

        internal void RaiseSelectedIndexChanged(object sender)
        {
            SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public ImageOptions InitialImageOptions { get; } = new ImageOptions();
        public PictureSizeMode SizeMode { get; set; }
        public Size SvgImageSize { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new PictureEdit(this);
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public override BaseEdit CreateEditor()
        {
            return new ProgressBarControl(this);
        }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }
}
