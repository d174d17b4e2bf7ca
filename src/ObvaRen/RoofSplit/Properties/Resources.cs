using System.Drawing;

namespace ObvaRen.RoofSplit.Properties
{
    /// <summary>
    /// The add-in's pictures: blank placeholders of their sizes.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap icon_16x16_about1 => new Bitmap(16, 16);

        internal static Bitmap icon_16x16_help => new Bitmap(16, 16);

        internal static Bitmap RecommendedUpdate => new Bitmap(32, 32);
    }
}
