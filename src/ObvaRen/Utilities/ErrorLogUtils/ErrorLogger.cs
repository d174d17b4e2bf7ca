namespace ObvaRen.Utilities.ErrorLogUtils
{
    using System;
    using System.IO;
    using ObvaRen.Utilities.AppDomainUtils;

    /// <summary>
    /// The suite's error log: ErrorLog.txt in its settings folder.
    /// </summary>
    public static class ErrorLogger
    {
        public const string FileName = "ErrorLog.txt";

        /// <summary>
        /// Appends the time and the exception to the log. Never throws: a log that cannot be
        /// written loses the entry.
        /// </summary>
        public static void LogError(Exception exception)
        {
            try
            {
                var folder = ApplicationData.GetApplicationDataAndToolFolder(ApplicationData.ToolFolderName, true);
                File.AppendAllText(Path.Combine(folder, FileName), DateTime.Now.ToString("s") + " " + exception + Environment.NewLine);
            }
            catch
            {
                // ignored
            }
        }
    }
}
