using System;
using System.Linq;
using System.Xml.Linq;
using ObvaRen.Utilities.AppDomainUtils;

namespace ObvaRen.Revit.Extentions.AppVerCheckUtils
{
    /// <summary>
    /// Compares the running build with the newest one in the update feed, an XML file whose
    /// location is the UpdateFeed setting: &lt;Build PackageId="..." ProductId="..."
    /// VersionMajor="..." VersionMinor="..." VersionBuild="..." /&gt; elements.
    /// </summary>
    public static class VersionCheck
    {
        /// <summary>
        /// True when the feed has a newer build of the package; it fills productId from the feed.
        /// No readable feed, or no build of the package in it, means no update; it never throws.
        /// </summary>
        public static bool IsUpdateRequiredForCurrentBuild(string appShortName, ref string productId, string packageDefinitionId, int versionMinor, int versionMajor, int versionBuild)
        {
            try
            {
                var newest = XDocument.Load(ConfigAppDomain.GetUpdateFeed()).Descendants("Build")
                    .Where(b => (string)b.Attribute("PackageId") == packageDefinitionId)
                    .OrderByDescending(b => GetVersion(b)).FirstOrDefault();
                if (newest == null)
                {
                    return false;
                }

                productId = (string)newest.Attribute("ProductId") ?? productId;
                return GetVersion(newest) > new Version(versionMajor, versionMinor, versionBuild);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caption of the update button: the package's name, and for a package of several
        /// tools, their number.
        /// </summary>
        public static string GetUpdateFunctionName(int componentsCount, string packageDisplayName)
        {
            return componentsCount > 1
                ? string.Format(Ac.Mui.Localization.GetString("commandUpdatePackage"), packageDisplayName, componentsCount)
                : string.Format(Ac.Mui.Localization.GetString("commandUpdate"), packageDisplayName);
        }

        private static Version GetVersion(XElement build)
        {
            return new Version((int)build.Attribute("VersionMajor"), (int)build.Attribute("VersionMinor"), (int)build.Attribute("VersionBuild"));
        }
    }
}
