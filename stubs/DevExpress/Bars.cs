// Part of the DevExpress stand-in (see Utils.cs): DevExpress.XtraBars and its Ribbon. The ribbon
// is a tab control, a page a tab, a group a captioned panel; each link of a bar item is a WinForms
// control (button, check button, label, or an editor from the item's repository item) that
// follows the item's Caption, Enabled, Visibility, Checked and EditValue.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public abstract class BarItem : Component
    {
        private readonly List<Control> _links = new List<Control>();
        private string _caption;
        private bool _enabled = true;
        private BarItemVisibility _visibility;

        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public RibbonItemStyles RibbonStyle { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Refresh(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Refresh(); }
        }

        public BarItemVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; Refresh(); }
        }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        /// <summary>
        /// A new control showing this item, for a ribbon group or a status bar.
        /// </summary>
        internal Control CreateLink()
        {
            var link = CreateLinkControl();
            _links.Add(link);
            UpdateLink(link);
            return link;
        }

        internal IEnumerable<Control> Links => _links;

        protected abstract Control CreateLinkControl();

        protected virtual void UpdateLink(Control link)
        {
            link.Text = Caption;
            link.Enabled = Enabled;
            link.Visible = Visibility != BarItemVisibility.Never;
        }

        protected void Refresh()
        {
            foreach (var link in _links)
                UpdateLink(link);
        }
    }

    public class BarButtonItem : BarItem
    {
        protected override Control CreateLinkControl()
        {
            var button = new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlatStyle = FlatStyle.Flat, Margin = new Padding(1) };
            button.FlatAppearance.BorderSize = 0;
            button.Click += (s, e) => PerformClick();
            return button;
        }
    }

    public class BarButtonGroup : BarItem
    {
        protected override Control CreateLinkControl()
        {
            return new Panel { Size = Size.Empty };
        }
    }

    public class BarCheckItem : BarItem
    {
        private bool _checked;

        public bool BindableChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                Refresh();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        public event ItemClickEventHandler CheckedChanged;

        protected override Control CreateLinkControl()
        {
            var box = new CheckBox { AutoSize = true, Margin = new Padding(3) };
            box.CheckedChanged += (s, e) => Checked = box.Checked;
            box.Click += (s, e) => PerformClick();
            return box;
        }

        protected override void UpdateLink(Control link)
        {
            base.UpdateLink(link);
            ((CheckBox)link).Checked = Checked;
        }
    }

    public class BarStaticItem : BarItem
    {
        public BarItemLinkAlignment Alignment { get; set; }

        protected override Control CreateLinkControl()
        {
            return new Label { AutoSize = true, Margin = new Padding(6, 4, 6, 0) };
        }
    }

    public class BarHeaderItem : BarItem
    {
        protected override Control CreateLinkControl()
        {
            return new Label { AutoSize = true, Font = new Font(Control.DefaultFont, FontStyle.Bold), Margin = new Padding(3, 4, 3, 0) };
        }
    }

    /// <summary>
    /// A caption and the editor of Edit; the item's EditValue is the editor's value.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object _editValue;
        private RepositoryItem _edit;

        public RepositoryItem Edit
        {
            get { return _edit; }
            set { _edit = value; }
        }

        public int EditWidth { get; set; } = 100;
        public int EditHeight { get; set; }
        public DefaultBoolean AutoFillWidthInMenu { get; set; }

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value))
                    return;
                _editValue = value;
                foreach (var link in Links)
                    if (link.Controls.Count > 1)
                        ((BaseEdit)link.Controls[1]).EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        protected override Control CreateLinkControl()
        {
            var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(1) };
            panel.Controls.Add(new Label { AutoSize = true, Margin = new Padding(3, 4, 3, 0) });
            if (Edit != null)
            {
                var editor = Edit.CreateEditor();
                editor.Width = EditWidth;
                if (EditHeight > 0)
                    editor.Height = EditHeight;
                editor.EditValue = EditValue;
                editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
                panel.Controls.Add(editor);
            }
            return panel;
        }

        protected override void UpdateLink(Control link)
        {
            link.Controls[0].Text = Caption;
            link.Enabled = Enabled;
            link.Visible = Visibility != BarItemVisibility.Never;
        }
    }

    /// <summary>
    /// The gallery's items as buttons; a click raises Gallery.ItemClick.
    /// </summary>
    public class RibbonGalleryBarItem : BarItem
    {
        public InRibbonGallery Gallery { get; } = new InRibbonGallery();

        protected override Control CreateLinkControl()
        {
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Margin = new Padding(1) };
            foreach (var item in Gallery.Groups.SelectMany(g => g.Items))
            {
                var button = new Button { Text = item.Caption, AutoSize = true, FlatStyle = FlatStyle.Flat };
                button.Click += (s, e) => Gallery.RaiseItemClick(item);
                panel.Controls.Add(button);
            }
            return panel;
        }

        protected override void UpdateLink(Control link)
        {
            link.Enabled = Enabled;
            link.Visible = Visibility != BarItemVisibility.Never;
        }
    }

    public class BarItemLinkCollection
    {
        private readonly Control _host;

        internal BarItemLinkCollection(Control host)
        {
            _host = host;
        }

        public void Add(BarItem item)
        {
            _host.Controls.Add(item.CreateLink());
        }

        /// <summary>
        /// beginGroup: a separator before the link, which this stand-in does not draw.
        /// </summary>
        public void Add(BarItem item, bool beginGroup)
        {
            Add(item);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ItemCheckMode { None, SingleCheck, SingleRadio, Multiple }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019 }
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonPageGroupItemsLayout { Default, OneRow, TwoRows, ThreeRows }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class GalleryItemCaptionAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class GalleryAppearance
    {
        public GalleryItemCaptionAppearance ItemCaptionAppearance { get; } = new GalleryItemCaptionAppearance();
    }

    public class InRibbonGallery
    {
        public GalleryAppearance Appearance { get; } = new GalleryAppearance();
        public int ColumnCount { get; set; }
        public List<GalleryItemGroup> Groups { get; } = new List<GalleryItemGroup>();
        public Gallery.ItemCheckMode ItemCheckMode { get; set; }
        public Locations ItemImageLocation { get; set; }
        public bool ShowItemText { get; set; }

        public event GalleryItemClickEventHandler ItemClick;

        internal void RaiseItemClick(GalleryItem item)
        {
            if (ItemCheckMode == Gallery.ItemCheckMode.SingleCheck)
                foreach (var other in Groups.SelectMany(g => g.Items))
                    other.Checked = other == item;
            ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item));
        }
    }

    public class GalleryItem
    {
        public string Caption { get; set; }
        public bool Checked { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; }
        public List<GalleryItem> Items { get; } = new List<GalleryItem>();
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item)
        {
            Item = item;
        }

        public GalleryItem Item { get; }
    }

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class RibbonBarItems : List<BarItem>
    {
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        private readonly RibbonControl _ribbon;

        internal RibbonPageCollection(RibbonControl ribbon)
        {
            _ribbon = ribbon;
        }

        public new void AddRange(IEnumerable<RibbonPage> pages)
        {
            foreach (var page in pages)
                Add(page);
        }

        public new void Add(RibbonPage page)
        {
            base.Add(page);
            _ribbon.Tabs.TabPages.Add(page.TabPage);
        }
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        private readonly RibbonPage _page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            _page = page;
        }

        public new void AddRange(IEnumerable<RibbonPageGroup> groups)
        {
            foreach (var group in groups)
            {
                Add(group);
                _page.Flow.Controls.Add(group.Box);
            }
        }
    }

    /// <summary>
    /// The ribbon: a tab per page.
    /// </summary>
    public class RibbonControl : UserControl, ISupportInitialize
    {
        internal readonly TabControl Tabs = new TabControl { Dock = DockStyle.Fill };

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            Controls.Add(Tabs);
            Tabs.SelectedIndexChanged += (s, e) => SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            Height = 150;
        }

        public RibbonPageCollection Pages { get; }
        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public BarEditItem SearchEditItem { get; } = new BarEditItem();
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public RibbonPage SelectedPage
        {
            get { return Tabs.SelectedIndex < 0 ? null : Pages.FirstOrDefault(p => p.TabPage == Tabs.SelectedTab); }
            set { Tabs.SelectedTab = value?.TabPage; }
        }

        public event EventHandler SelectedPageChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RibbonPage : Component
    {
        internal readonly TabPage TabPage = new TabPage();
        internal readonly FlowLayoutPanel Flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };

        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection(this);
            TabPage.Controls.Add(Flow);
        }

        public RibbonPageGroupCollection Groups { get; }
        public int MergeOrder { get; set; }
        public string Name { get; set; }

        public string Text
        {
            get { return TabPage.Text; }
            set { TabPage.Text = value; }
        }
    }

    /// <summary>
    /// A captioned panel of item links, the links in columns.
    /// </summary>
    public class RibbonPageGroup : Component
    {
        internal readonly FlowLayoutPanel Box = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(2) };
        private readonly Label _caption = new Label { AutoSize = true, ForeColor = SystemColors.GrayText, Anchor = AnchorStyles.None };
        private readonly FlowLayoutPanel _links = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = true, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, MaximumSize = new Size(0, 92), Margin = Padding.Empty };
        private bool _visible = true;

        public RibbonPageGroup()
        {
            Box.Controls.Add(_links);
            Box.Controls.Add(_caption);
            ItemLinks = new BarItemLinkCollection(_links);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public bool AllowTextClipping { get; set; }
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public RibbonPageGroupItemsLayout ItemsLayout { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Box.Visible = value; }
        }
    }

    public class RibbonStatusBar : UserControl
    {
        private readonly FlowLayoutPanel _links = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

        public RibbonStatusBar()
        {
            Controls.Add(_links);
            ItemLinks = new BarItemLinkCollection(_links);
            Height = 26;
        }

        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get; set; }
    }

    public class RibbonForm : XtraForm
    {
        private RibbonControl _ribbon;
        private RibbonStatusBar _statusBar;

        public RibbonControl Ribbon
        {
            get { return _ribbon; }
            set
            {
                _ribbon = value;
                value.Dock = DockStyle.Top;
                if (!Controls.Contains(value))
                    Controls.Add(value);
            }
        }

        public RibbonStatusBar StatusBar
        {
            get { return _statusBar; }
            set
            {
                _statusBar = value;
                value.Dock = DockStyle.Bottom;
                if (!Controls.Contains(value))
                    Controls.Add(value);
            }
        }
    }
}
