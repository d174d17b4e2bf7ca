using System.IO;
using ObvaRen.Utilities.AppDomainUtils;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ConfigurationRepositoryPathUtils
    {
        /// <summary>
        /// The folder of the framing tools' configuration files, in the suite's settings folder.
        /// </summary>
        public static string GetFramingToolsMainToolFolder()
        {
            return ApplicationData.GetApplicationDataAndToolFolder(Path.Combine(ApplicationData.ToolFolderName, "FramingTools"), false);
        }
    }
}
