// Part of the DevExpress stand-in (see Utils.cs): DevExpress.XtraEditors - forms, editors,
// containers and the static dialogs, each over its System.Windows.Forms counterpart.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileItemImageScaleMode { Default, NoScale, Stretch, ZoomInside, ZoomOutside }
    public enum VistaCalendarInitialViewStyle { MonthView, YearView, YearsGroupView, QuarterView }
    public enum VistaCalendarViewStyle { Default, MonthView, YearView, YearsGroupView, CenturyView, QuarterView }

    public class XtraForm : Form
    {
        public ImageOptions IconOptions { get; } = new ImageOptions();
    }

    /// <summary>
    /// Base of the editors: a control around one WinForms control, with EditValue and the
    /// settings in Properties.
    /// </summary>
    public abstract class BaseEdit : UserControl
    {
        private object _editValue;
        private bool _updating;

        protected BaseEdit(RepositoryItem properties)
        {
            PropertiesCore = properties;
            Size = new Size(150, 20);
        }

        internal RepositoryItem PropertiesCore { get; }

        /// <summary>
        /// StyleController, ToolTip and ToolTipTitle are only stored. This stub applies no style
        /// and shows no tip, unlike DevExpress, which shows the tip when the pointer rests on the
        /// editor.
        /// </summary>
        public object StyleController { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }

        public event EventHandler EditValueChanged;

        [DefaultValue(null)]
        public virtual object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value))
                    return;
                _editValue = value;
                _updating = true;
                try { ShowValue(value); }
                finally { _updating = false; }
                OnEditValueChanged();
            }
        }

        public override string Text
        {
            get { return Controls.Count == 0 ? base.Text : InnerText(); }
            set { EditValue = value; }
        }

        protected virtual string InnerText()
        {
            return PropertiesCore.DisplayFormat.Format(EditValue);
        }

        /// <summary>
        /// Shows a value set from code in the inner control.
        /// </summary>
        protected abstract void ShowValue(object value);

        /// <summary>
        /// Takes a value the user entered in the inner control.
        /// </summary>
        protected void UserValue(object value)
        {
            if (_updating || Equals(_editValue, value))
                return;
            _editValue = value;
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            PropertiesCore.RaiseEditValueChanged(this);
        }

        protected T Host<T>(T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            return control;
        }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox Box;

        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        internal TextEdit(RepositoryItem properties) : base(properties)
        {
            Box = Host(new TextBox());
            Box.TextChanged += (s, e) => UserValue(Box.Text);
            Box.Click += (s, e) => OnClick(e);
        }

        public RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)PropertiesCore;

        protected override void ShowValue(object value)
        {
            Box.ReadOnly = PropertiesCore.ReadOnly;
            Box.Text = PropertiesCore.DisplayFormat.Format(value);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Box.ReadOnly = PropertiesCore.ReadOnly;
            if (Properties.PasswordChar != '\0')
                Box.PasswordChar = Properties.PasswordChar;
        }

        protected override string InnerText()
        {
            return Box.Text;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit())
        {
        }

        internal MemoEdit(RepositoryItem properties) : base(properties)
        {
            Box.Multiline = true;
            Box.ScrollBars = ScrollBars.Vertical;
            Size = new Size(300, 80);
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)PropertiesCore;
    }

    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() : this(new RepositoryItemButtonEdit())
        {
        }

        internal ButtonEdit(RepositoryItem properties) : base(properties)
        {
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)PropertiesCore;
    }

    public class DateEdit : BaseEdit
    {
        private readonly DateTimePicker _picker;

        public DateEdit() : this(new RepositoryItemDateEdit())
        {
        }

        internal DateEdit(RepositoryItem properties) : base(properties)
        {
            // The picker's check box stands for having a value or null. The DevExpress DateEdit
            // has no such check box and shows a null value as empty text.
            _picker = Host(new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy", ShowCheckBox = true, Checked = false });
            _picker.ValueChanged += (s, e) => UserValue(_picker.Checked ? (object)_picker.Value.Date : null);
            // Mono's picker raises no ValueChanged when its check box is ticked or cleared, and no
            // Click.
            _picker.MouseUp += (s, e) =>
            {
                if (_picker.Checked != (EditValue != null)) UserValue(_picker.Checked ? (object)_picker.Value.Date : null);
                OnClick(e);
            };
        }

        public RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)PropertiesCore;

        public DateTime DateTime
        {
            get { return EditValue == null ? DateTime.MinValue : Convert.ToDateTime(EditValue, CultureInfo.CurrentCulture); }
            set { EditValue = value; }
        }

        protected override void ShowValue(object value)
        {
            if (!string.IsNullOrEmpty(Properties.Mask.EditMask))
                _picker.CustomFormat = Properties.Mask.EditMask;
            if (value != null && DateTime.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), CultureInfo.CurrentCulture, DateTimeStyles.None, out var date))
            {
                _picker.Value = date;
                _picker.Checked = true;
            }
            else
            {
                _picker.Checked = false;
            }
        }

        protected override string InnerText()
        {
            return _picker.Checked ? _picker.Value.ToString(_picker.CustomFormat, CultureInfo.CurrentCulture) : "";
        }
    }

    public class ComboBoxEdit : BaseEdit
    {
        protected readonly ComboBox Box;

        public ComboBoxEdit() : this(new RepositoryItemComboBox())
        {
        }

        internal ComboBoxEdit(RepositoryItem properties) : base(properties)
        {
            Box = Host(new ComboBox());
            Box.DropDown += (s, e) => FillItems();
            Box.SelectedIndexChanged += (s, e) =>
            {
                UserValue(Box.SelectedItem);
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            };
            Box.TextChanged += (s, e) => { if (Box.SelectedIndex < 0) UserValue(Box.Text); };
            Properties.Items.Changed += FillItems;
        }

        public RepositoryItemComboBox Properties => (RepositoryItemComboBox)PropertiesCore;

        public event EventHandler SelectedIndexChanged;

        public object SelectedItem
        {
            get { return Box.SelectedItem; }
            set { FillItems(); Box.SelectedItem = value; }
        }

        public int SelectedIndex
        {
            get { return Box.SelectedIndex; }
            set { FillItems(); Box.SelectedIndex = value; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            FillItems();
        }

        private void FillItems()
        {
            Box.DropDownStyle = Properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            if (Box.Items.Count == Properties.Items.Count && Properties.Items.All(Box.Items.Contains))
                return;
            Box.Items.Clear();
            Box.Items.AddRange(Properties.Items.ToArray());
        }

        protected override void ShowValue(object value)
        {
            FillItems();
            if (Box.Items.Contains(value ?? ""))
                Box.SelectedItem = value;
            else if (Box.DropDownStyle == ComboBoxStyle.DropDown)
                Box.Text = Convert.ToString(value);
        }

        protected override string InnerText()
        {
            return Box.Text;
        }
    }

    /// <summary>
    /// A text showing the checked items; clicking it opens the list to check them in.
    /// </summary>
    public class CheckedComboBoxEdit : BaseEdit
    {
        private readonly TextBox _box;

        public CheckedComboBoxEdit() : this(new RepositoryItemCheckedComboBoxEdit())
        {
        }

        internal CheckedComboBoxEdit(RepositoryItem properties) : base(properties)
        {
            _box = Host(new TextBox { ReadOnly = true, BackColor = SystemColors.Window });
            _box.Click += (s, e) => ShowList();
        }

        public RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)PropertiesCore;

        /// <summary>
        /// Checks the items whose values are in the separated text, and takes it as the value.
        /// </summary>
        public void SetEditValue(object value)
        {
            EditValue = value;
        }

        protected override void ShowValue(object value)
        {
            var values = Convert.ToString(value).Split(Properties.SeparatorChar).Select(v => v.Trim()).ToList();
            foreach (var item in Properties.Items)
                item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            _box.Text = string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked));
        }

        private void ShowList()
        {
            var list = new CheckedListBox { CheckOnClick = true, Width = Math.Max(Width, 150), Height = Math.Min(200, 18 * Properties.Items.Count + 8) };
            foreach (var item in Properties.Items)
                list.Items.Add(item, item.CheckState == CheckState.Checked);
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(list) { Padding = Padding.Empty });
            drop.Closed += (s, e) =>
            {
                for (var i = 0; i < list.Items.Count; i++)
                    ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemCheckState(i);
                var text = string.Join(Properties.SeparatorChar.ToString(), Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value));
                _box.Text = string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked));
                UserValue(text);
            };
            drop.Show(this, new Point(0, Height));
        }

        protected override string InnerText()
        {
            return _box.Text;
        }
    }

    /// <summary>
    /// A drop-down list of DataSource's rows showing DisplayMember; the value is ValueMember.
    /// </summary>
    public class LookUpEdit : BaseEdit
    {
        private readonly ComboBox _box;

        public LookUpEdit() : this(new RepositoryItemLookUpEdit())
        {
        }

        internal LookUpEdit(RepositoryItem properties) : base(properties)
        {
            // This is a plain list of display texts, whereas the DevExpress LookUpEdit opens a
            // popup with columns and a header.
            _box = Host(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            _box.DropDown += (s, e) => FillItems();
            _box.SelectionChangeCommitted += (s, e) => UserValue(_box.SelectedIndex < 0 ? null : LookUp.ValueOf(((Row)_box.SelectedItem).Data));
        }

        internal RepositoryItemLookUpEdit LookUp => (RepositoryItemLookUpEdit)PropertiesCore;

        public RepositoryItemLookUpEdit Properties => LookUp;

        public object GetSelectedDataRow()
        {
            return LookUp.RowOf(EditValue);
        }

        private void FillItems()
        {
            _box.Items.Clear();
            _box.Items.AddRange(LookUp.Rows().Select(r => (object)new Row(r, LookUp.DisplayOf(r))).ToArray());
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ShowValue(EditValue);
        }

        protected override void ShowValue(object value)
        {
            FillItems();
            var row = LookUp.RowOf(value);
            _box.SelectedIndex = row == null ? -1 : _box.Items.Cast<Row>().ToList().FindIndex(r => Equals(r.Data, row));
        }

        protected override string InnerText()
        {
            return _box.Text;
        }

        private class Row
        {
            public Row(object data, string text)
            {
                Data = data;
                Text = text;
            }

            public object Data { get; }
            public string Text { get; }

            public override string ToString()
            {
                return Text;
            }
        }
    }

    /// <summary>
    /// There is no search box or grid here, only the same plain list as LookUpEdit. DevExpress
    /// opens a grid with a search panel.
    /// </summary>
    public class SearchLookUpEdit : LookUpEdit
    {
        public SearchLookUpEdit() : this(new RepositoryItemSearchLookUpEdit())
        {
        }

        internal SearchLookUpEdit(RepositoryItem properties) : base(properties)
        {
        }

        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)PropertiesCore;
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _box;

        public CheckEdit() : this(new RepositoryItemCheckEdit())
        {
        }

        internal CheckEdit(RepositoryItem properties) : base(properties)
        {
            _box = Host(new CheckBox());
            _box.CheckedChanged += (s, e) => UserValue(_box.Checked);
        }

        public RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)PropertiesCore;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return EditValue is bool b && b; }
            set { EditValue = value; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            _box.Text = Properties.Caption;
        }

        protected override void ShowValue(object value)
        {
            _box.Text = Properties.Caption;
            _box.Checked = value is bool b && b;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel _panel;

        public RadioGroup() : this(new RepositoryItemRadioGroup())
        {
        }

        internal RadioGroup(RepositoryItem properties) : base(properties)
        {
            _panel = Host(new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, WrapContents = true });
        }

        public RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)PropertiesCore;

        public int SelectedIndex
        {
            get { return Properties.Items.FindIndex(i => Equals(i.Value, EditValue)); }
            set { EditValue = value < 0 ? null : Properties.Items[value].Value; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ShowValue(EditValue);
        }

        protected override void ShowValue(object value)
        {
            if (_panel.Controls.Count != Properties.Items.Count)
            {
                _panel.Controls.Clear();
                var columns = Math.Max(1, Properties.Columns == 0 ? Properties.Items.Count : Properties.Columns);
                foreach (var item in Properties.Items)
                {
                    var button = new RadioButton { Text = item.Description, AutoSize = true, Tag = item, Margin = new Padding(2, 0, 2, 0) };
                    button.CheckedChanged += (s, e) =>
                    {
                        if (!button.Checked) return;
                        UserValue(((RadioGroupItem)button.Tag).Value);
                    };
                    _panel.Controls.Add(button);
                    if (_panel.Controls.Count % columns == 0)
                        _panel.SetFlowBreak(button, true);
                }
            }
            foreach (RadioButton button in _panel.Controls)
                button.Checked = Equals(((RadioGroupItem)button.Tag).Value, value);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseSelectedIndexChanged(this);
        }
    }

    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox _box;

        public PictureEdit() : this(new RepositoryItemPictureEdit())
        {
        }

        internal PictureEdit(RepositoryItem properties) : base(properties)
        {
            _box = Host(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom });
        }

        protected override void ShowValue(object value)
        {
            _box.Image = value as Image;
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar _bar;

        internal ProgressBarControl(RepositoryItem properties) : base(properties)
        {
            _bar = Host(new ProgressBar());
        }

        protected override void ShowValue(object value)
        {
            _bar.Value = Math.Max(0, Math.Min(100, Convert.ToInt32(value ?? 0)));
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }

        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public object StyleController { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        public int MinSize { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Two panels beside each other (or above each other when Horizontal is false) with a
    /// splitter between them.
    /// </summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int _splitterPosition = -1;

        public SplitContainerControl()
        {
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
            SplitterMoved += (s, e) => SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        public new SplitGroupPanel Panel1 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };
        public new SplitGroupPanel Panel2 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { _splitterPosition = value; ApplySplitterPosition(); }
        }

        public event EventHandler SplitterPositionChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }


        private void ApplySplitterPosition()
        {
            var room = Orientation == Orientation.Vertical ? Width : Height;
            if (_splitterPosition > 0 && _splitterPosition < room - SplitterWidth)
            {
                SplitterDistance = _splitterPosition;
                _splitterPosition = -1;
            }
        }
    }

    public class SplitterControl : Splitter
    {
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// This shows the standard WinForms message box rather than the skinned DevExpress one. The
        /// result is still an ordinary DialogResult.
        /// </summary>
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }

    public class XtraInputBoxArgs
    {
        public string Caption { get; set; }
        public string Prompt { get; set; }
        public int DefaultButtonIndex { get; set; }
        public object DefaultResponse { get; set; }
        public BaseEdit Editor { get; set; }
    }

    public static class XtraInputBox
    {
        /// <summary>
        /// A dialog with the prompt and the editor (a text box when none is given); the editor's
        /// value on OK, null on Cancel.
        /// </summary>
        public static object Show(XtraInputBoxArgs args)
        {
            var editor = args.Editor ?? new TextEdit();
            editor.EditValue = args.DefaultResponse;
            using (var form = new XtraForm { Text = args.Caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(380, 70 + editor.Height) })
            {
                var prompt = new Label { Text = args.Prompt, AutoSize = true, Location = new Point(10, 10) };
                editor.Location = new Point(10, 32);
                editor.Width = 360;
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(214, 40 + editor.Height) };
                var cancel = new Button { Text = "Annuller", DialogResult = DialogResult.Cancel, Location = new Point(295, 40 + editor.Height) };
                form.Controls.AddRange(new Control[] { prompt, editor, ok, cancel });
                form.AcceptButton = args.DefaultButtonIndex == 1 ? cancel : ok;
                form.CancelButton = cancel;
                var result = form.ShowDialog();
                form.Controls.Remove(editor);
                return result == DialogResult.OK ? editor.EditValue : null;
            }
        }
    }

    public class XtraSaveFileDialog : IDisposable
    {
        private readonly SaveFileDialog _dialog = new SaveFileDialog();

        public string Title { get => _dialog.Title; set => _dialog.Title = value; }
        public string InitialDirectory { get => _dialog.InitialDirectory; set => _dialog.InitialDirectory = value; }
        public string FileName { get => _dialog.FileName; set => _dialog.FileName = value; }
        public string Filter { get => _dialog.Filter; set => _dialog.Filter = value; }
        public bool OverwritePrompt { get => _dialog.OverwritePrompt; set => _dialog.OverwritePrompt = value; }
        public FormStartPosition StartPosition { get; set; }

        public DialogResult ShowDialog()
        {
            return _dialog.ShowDialog();
        }

        public void Dispose()
        {
            _dialog.Dispose();
        }
    }
}

namespace DevExpress.XtraEditors.TableLayout
{
    public class TableDefinitionLength
    {
        public double Value { get; set; }
    }

    public class TableColumnDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableRowDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableSpan
    {
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public int ColumnSpan { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
    }
}
