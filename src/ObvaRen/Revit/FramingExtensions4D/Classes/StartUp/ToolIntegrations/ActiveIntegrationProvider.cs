/*
 * Stores and reads back which framing integration is active, using an ActiveIntegration.xml file
 * in a per-user settings folder named from the main tool's display name and version.
 */
using System.IO;
using Ac.Revit.FramingIntegration;
using ObvaRen.Utilities.AppDomainUtils;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.StartUp.ToolIntegrations
{
    public class ActiveIntegrationProvider
    {
        private readonly string _path;

        public ActiveIntegrationProvider(FramingToolDefinition mainTool)
        {
            // For a VersionMajor of 24, the folder label becomes "<DisplayName> 2024 User
            // Settings".
            _path = Path.Combine(GetPath("20" + mainTool.VersionMajor, mainTool.DisplayName), "ActiveIntegration.xml");
        }

        public void SetActive(IFramingTool integration)
        {
            try
            {
                // Only the Guid and display name are saved, and any write failure is swallowed
                // without telling the caller.
                ApplicationData.SerializeXml(new ActiveIntegration(integration.Definition.Guid, integration.Definition.DisplayName), _path);
            }
            catch
            {
                // ignored
            }
        }

        public ActiveIntegration GetActive()
        {
            try
            {
                // A read or parse failure, or a result of another type, gives null.
                return ApplicationData.DeserializeXmlFromPath(typeof(ActiveIntegration), _path, false) as ActiveIntegration;
            }
            catch
            {
                // ignored
            }

            return null;
        }

        private static string GetPath(string toolsRevitVersionYears, string mainToolComponentDisplayName)
        {
            var comFriendly = mainToolComponentDisplayName + " " + toolsRevitVersionYears + " User Settings";
            var pathData = ApplicationData.GetApplicationDataAndToolFolder(comFriendly, false);
            // This call's return value is discarded, and the path comes from the first call.
            ApplicationData.GetApplicationDataAndToolFolder(comFriendly, true);
            return pathData;
        }
    }
}
