using System.IO;
using System.Linq;

using System.Drawing;
using System.Windows.Media.Imaging;

namespace ObvaRen.Revit.FramingUI.WPF_Utils
{
    public static class BitmapConversion
    {
        /// <summary>
        /// Converts a <see cref="BitmapSource"/> into a <see cref="Bitmap"/>
        /// </summary>
        /// <param name="bitmapsource">The <see cref="BitmapSource"/> to convert</param>
        /// <returns>The converted Bitmap</returns>
        public static Bitmap ToWinFormsBitmap(this BitmapSource bitmapsource)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                // BMP is used as a lossless intermediate readable by both WPF encoders and GDI+.
                BitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapsource));
                enc.Save(outStream);
                // GDI+ keeps the source stream locked for a stream-based Bitmap, so a copy is
                // returned that stays valid after the stream is disposed.
                using (Bitmap bitmap = new Bitmap(outStream))
                {
                    return new Bitmap(bitmap);
                } 
            } 
        }

        public static System.Windows.Media.Imaging.BitmapSource ToWpfBitmap(
        this System.Drawing.Bitmap bitmap)
        {
            // comes from here: http://stackoverflow.com/questions/22499407/how-to-display-a-bitmap-in-a-wpf-image
            using (var stream = new System.IO.MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                // The stream must be rewound after saving or the decoder reads from its end.
                stream.Position = 0;
                var result = new System.Windows.Media.Imaging.BitmapImage();
                result.BeginInit();
                // According to MSDN, "The default OnDemand cache option retains access to the stream until the image is needed."
                // Force the bitmap to load right now so we can dispose the stream.
                result.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                result.StreamSource = stream;
                result.EndInit();
                // Freezing makes the image usable from threads other than the one that created it.
                result.Freeze();
                return result;
            }
        }
    }
}
