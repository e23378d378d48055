using DevExpress.Utils.Svg;
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace MDeposDoc.Properties
{
    /// <summary>
    /// The images the designers name; the placeholder art is blank.
    /// </summary>
    internal static class Resources
    {
        internal static SvgImage basic_elaboration_document_plus { get; } = new SvgImage();
        internal static SvgImage basic_elaboration_document_previous { get; } = new SvgImage();
        internal static SvgImage basic_floppydisk { get; } = new SvgImage();
        internal static SvgImage basic_gear { get; } = new SvgImage();
        internal static SvgImage ecommerce_safe { get; } = new SvgImage();
        internal static SvgImage _1495888517_Word { get; } = new SvgImage();
        internal static Bitmap arrowsRightDouble { get; } = new Bitmap(16, 16);
    }

    /// <summary>
    /// A blank image strip as the forms' resources store it: read back, it gives the image list
    /// stream of Count blank images the designers expect.
    /// </summary>
    [Serializable]
    internal class ImageStrip : IObjectReference
    {
        public int Count;

        public object GetRealObject(StreamingContext context)
        {
            var images = new Image[Count];
            var il = new ImageList();
            for (int i = 0; i < Count; i++)
                il.Images.Add(images[i] = new Bitmap(16, 16));
            var stream = il.ImageStream;
            // Mono's stream keeps the images it hands on in a field of its own.
            typeof(ImageListStreamer).GetField("images", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(stream, images);
            return stream;
        }
    }
}
