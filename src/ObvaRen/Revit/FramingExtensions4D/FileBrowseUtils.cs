namespace ObvaRen.Revit.FramingExtensions4D
{
    using System;
    using System.IO;

    /// <summary>
    /// File helpers of the settings pages.
    /// </summary>
    public static class FileBrowseUtils
    {
        /// <summary>
        /// The file picker: given the current path, the chosen one, or null when cancelled. The
        /// open-file dialog; tests put their own picker here.
        /// </summary>
        internal static Func<string, string> PickFile = ShowOpenFileDialog;

        /// <summary>
        /// Lets the user pick a file, starting at the current path; null when cancelled.
        /// </summary>
        public static string BrowseForFile(string currentPath)
        {
            return PickFile(currentPath);
        }

        private static string ShowOpenFileDialog(string currentPath)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "Revit templates (*.rte)|*.rte|All files (*.*)|*.*",
                FileName = Path.GetFileName(currentPath ?? ""),
                InitialDirectory = string.IsNullOrEmpty(currentPath) ? "" : Path.GetDirectoryName(currentPath)
            };
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
