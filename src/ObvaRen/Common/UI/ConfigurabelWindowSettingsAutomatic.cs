namespace ObvaRen.Common.UI
{
    using System.IO;
    using System.Windows;
    using ObvaRen.Utilities.AppDomainUtils;

    /// <summary>
    /// Keeps a window where the user left it, in an XML file of the suite's settings folder.
    /// </summary>
    public static class ConfigurabelWindowSettingsAutomatic
    {
        /// <summary>
        /// Puts the window at the position and size saved in the file, if any, and saves them
        /// there when the window closes.
        /// </summary>
        public static void BindWindowSettingsToFile(Window window, string fileName)
        {
            if (ApplicationData.DeserializeXml(typeof(WindowPlacement), fileName) is WindowPlacement saved)
            {
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                window.Left = saved.Left;
                window.Top = saved.Top;
                window.Width = saved.Width;
                window.Height = saved.Height;
            }

            window.Closing += (sender, e) =>
            {
                var placement = new WindowPlacement { Left = window.Left, Top = window.Top, Width = window.ActualWidth, Height = window.ActualHeight };
                try
                {
                    var folder = ApplicationData.GetApplicationDataAndToolFolder(ApplicationData.ToolFolderName, true);
                    ApplicationData.SerializeXml(placement, Path.Combine(folder, fileName));
                }
                catch
                {
                    // The placement is simply not remembered.
                }
            };
        }
    }
}
