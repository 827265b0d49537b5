// Stand-in for the DevExpress WinForms libraries (DevExpress can't be had here): the types and
// members that ForbrugsConnect uses, over System.Windows.Forms. What the program's code relies on
// works (grids, ribbon, editors, chart, wait forms, dialogs); appearance, skins and image options
// are plain properties. This file: DevExpress.Utils and the small namespaces.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum ToolTipAnchor { Default, Object, Cursor }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    public class SuperToolTip
    {
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        /// <summary>
        /// The value as text by FormatString; no format gives the plain text.
        /// </summary>
        public string Format(object value)
        {
            // FormatType is not consulted: any non-empty FormatString is applied, even with
            // FormatType None, where DevExpress ignores the format string.
            if (value == null || value is DBNull)
                return "";
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable formattable)
                return FormatString.Contains("{") ? string.Format(FormatString, value) : formattable.ToString(FormatString, null);
            return value.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public enum WordWrap { Default, NoWrap, Wrap }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public SizeF CalcTextSize(Drawing.GraphicsCache cache, string text, int width)
        {
            return cache.Graphics.MeasureString(text, Font ?? Control.DefaultFont, width);
        }

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds, Brush brush)
        {
            cache.Graphics.DrawString(text, Font ?? Control.DefaultFont, brush, bounds);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class ImageUri
    {
        public string Uri { get; set; }
    }

    /// <summary>
    /// The image settings of bar items, buttons, galleries, tiles and forms; only stored.
    /// </summary>
    public class ImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public ImageUri ImageUri { get; } = new ImageUri();
        public Icon Icon { get; set; }
        public XtraEditors.TileItemContentAlignment ImageAlignment { get; set; }
        public XtraEditors.TileItemImageScaleMode ImageScaleMode { get; set; }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>
    /// An SVG document; kept, not drawn. Resource files hold it as its bytes.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(SvgImageConverter))]
    public class SvgImage
    {
        public SvgImage(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; }
    }

    public class SvgImageConverter : System.ComponentModel.TypeConverter
    {
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return value is byte[] data ? new SvgImage(data) : base.ConvertFrom(context, culture, value);
        }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The index of the first element that fits, or -1.
        /// </summary>
        public static int IndexOf<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            var index = 0;
            foreach (var item in source)
            {
                if (predicate(item))
                    return index;
                index++;
            }
            return -1;
        }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Data.Filtering
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// Skins are not drawn; the name is kept.
    /// </summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>
        /// Empty in this stub, so forms keep the system frame, while DevExpress draws skinned title
        /// bars after this call.
        /// </summary>
        public static void EnableFormSkins()
        {
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// Registers nothing in this stub. DevExpress adds its bonus skins here so their names can
        /// be chosen.
        /// </summary>
        public static void Register()
        {
        }
    }
}

namespace DevExpress.XtraDialogs
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraLayout.Customization.Templates
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    internal static class NamespaceMarker
    {
    }
}
