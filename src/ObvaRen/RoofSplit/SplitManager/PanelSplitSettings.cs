using System.IO;
using ObvaRen.Utilities.AppDomainUtils;

namespace ObvaRen.RoofSplit.SplitManager
{
    /// <summary>
    /// How one panel is split into panels, kept in the user's settings folder.
    /// </summary>
    public class PanelSplitSettings
    {
        public const string FileName = "PanelSplitSettings.xml";

        /// <summary>
        /// The widest a panel may be, in millimetres.
        /// </summary>
        public double MaximalSpacing { get; set; } = 2400;

        /// <summary>
        /// Width of the panels of an array, in millimetres.
        /// </summary>
        public double ArraySpacing { get; set; } = 1200;

        /// <summary>
        /// Distance of the first line from the first picked point, in millimetres.
        /// </summary>
        public double Offset { get; set; }

        public static PanelSplitSettings Load()
        {
            return ApplicationData.DeserializeXml(typeof(PanelSplitSettings), FileName) as PanelSplitSettings ?? new PanelSplitSettings();
        }

        public void Save()
        {
            ApplicationData.SerializeXml(this, Path.Combine(ApplicationData.GetApplicationDataAndToolFolder(ApplicationData.ToolFolderName, true), FileName));
        }
    }
}
