// Part of the DevExpress stand-in (see Utils.cs): DevExpress.XtraLayout and XtraDataLayout. The
// designer places the controls itself; the layout control adds each item's caption beside it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public bool AllowDrawBackground { get; set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }

        internal IEnumerable<LayoutControlItem> AllItems()
        {
            foreach (var item in Items)
            {
                if (item is LayoutControlItem control)
                    yield return control;
                else if (item is LayoutControlGroup group)
                    foreach (var inner in group.AllItems())
                        yield return inner;
            }
        }
    }
}

namespace DevExpress.XtraDataLayout
{
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class DataLayoutControl : Panel, ISupportInitialize
    {
        private bool _captions;

        public XtraLayout.LayoutControlGroup Root { get; set; }
        public bool AllowCustomization { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Once: a label with each item's text to the left of its control, and the item's Enabled.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (_captions || Root == null)
                return;
            _captions = true;
            foreach (var item in Root.AllItems().Where(i => i.Control != null))
            {
                if (!item.Enabled)
                    item.Control.Enabled = false;
                if (!item.TextVisible || string.IsNullOrEmpty(item.Text))
                    continue;
                // Each item's Location, Size and TextSize are never read. DevExpress's layout
                // control arranges every control and its caption from its items, but this stub
                // leaves the controls where they were put and fits each label into the space to
                // their left.
                Controls.Add(new Label { Text = item.Text, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Location = new Point(4, item.Control.Top), Size = new Size(System.Math.Max(item.Control.Left - 8, 10), item.Control.Height) });
            }
        }
    }
}
