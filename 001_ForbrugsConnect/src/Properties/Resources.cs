/*
 * Exposes the embedded PNG images; each property access loads the manifest resource
 * "ForbrugsConnect.Billeder.<name>.png" and returns a new image.
 */
using System.Drawing;

namespace ForbrugsConnect.Properties
{
    /// <summary>
    /// The program's images, embedded from Properties/Billeder.
    /// </summary>
    internal static class Resources
    {
        internal static Image main1 => Hent("main1");
        internal static Image Succes => Hent("Succes");
        internal static Image Warning => Hent("Warning");
        internal static Image Error => Hent("Error");

        private static Image Hent(string navn)
        {
            // Copying into a Bitmap lets the stream be disposed, since an image made by
            // Image.FromStream needs its stream kept open.
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("ForbrugsConnect.Billeder." + navn + ".png"))
                return new Bitmap(Image.FromStream(stream));
        }
    }
}
