namespace ObvaRen.Common.UI
{
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Interop;

    /// <summary>
    /// Ties the add-in's windows to the Revit main window.
    /// </summary>
    public static class RevitOwnerWindowHandler
    {
        /// <summary>
        /// Makes the main window of the host process (Revit) the owner of the window, so a
        /// modeless window stays above Revit and closes with it.
        /// </summary>
        public static void SetOwner(Window window)
        {
            new WindowInteropHelper(window).Owner = Process.GetCurrentProcess().MainWindowHandle;
        }
    }
}
