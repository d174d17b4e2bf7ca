namespace Ac.Mui.Extentions
{
    /// <summary>
    /// WPF helpers of the UI library.
    /// </summary>
    public static class WpfExtentions
    {
        /// <summary>
        /// Opens the picture stored under a path (a pack URI or a file) as a stream.
        /// </summary>
        public delegate System.IO.Stream getImageStreamFromPathDel(string path);
    }
}
