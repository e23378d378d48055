// Replacement for DevExpress.Utils, DevExpress.Utils.Svg, DevExpress.LookAndFeel and DevExpress.Skins:
// the appearance, image and look-and-feel types the program names, on System.Drawing and Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindowsLogo }
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>
        /// The format string is applied whenever it is set, whatever FormatType holds. In
        /// DevExpress it takes effect only when FormatType is Numeric, DateTime or Custom.
        /// </summary>
        public string Format(object value)
        {
            if (value is IFormattable f && !string.IsNullOrEmpty(FormatString))
                return f.ToString(FormatString, null);
            return value?.ToString() ?? "";
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }

    /// <summary>Designer-serialized image strip; the placeholder art is blank, so it carries no images.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream { get; set; }
        public List<Image> Images { get; } = new List<Image>();
        public void AddImage(Image image) { Images.Add(image); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
    }

    /// <summary>An SVG picture as read from a stream; rendered as a blank bitmap of the asked size.</summary>
    public class SvgBitmap
    {
        public static SvgBitmap FromStream(Stream stream)
        {
            return new SvgBitmap();
        }

        /// <summary>
        /// The palette argument is ignored here. DevExpress uses it to recolour the SVG.
        /// </summary>
        public Image Render(Size size, object palette)
        {
            return new Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>
        /// The skin name is only stored here, and no skin is applied to any control.
        /// </summary>
        public string SkinName { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.Skins
{
    public class DpiProvider
    {
        public static DpiProvider Default { get; } = new DpiProvider();
        /// <summary>
        /// This is fixed at 1 whatever the screen DPI is. DevExpress reports the actual scale
        /// factor.
        /// </summary>
        public float DpiScaleFactor => 1f;
    }
}
