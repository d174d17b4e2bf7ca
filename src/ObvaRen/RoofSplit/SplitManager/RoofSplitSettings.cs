using System.IO;
using ObvaRen.Utilities.AppDomainUtils;

namespace ObvaRen.RoofSplit.SplitManager
{
    /// <summary>
    /// How roofs and roof sides are split, kept in the user's settings folder.
    /// </summary>
    public class RoofSplitSettings
    {
        public const string FileName = "RoofSplitSettings.xml";

        /// <summary>
        /// Panel width, in millimetres.
        /// </summary>
        public double PanelWidth { get; set; } = 1200;

        /// <summary>
        /// The layout lines follow the contour, so panels lie one above the other; otherwise they
        /// run up the slope and panels lie side by side.
        /// </summary>
        public bool SplitAcrossSlope { get; set; }

        /// <summary>
        /// Distance of the work point from the side's first corner, in millimetres.
        /// </summary>
        public double WorkPointOffset { get; set; }

        public static RoofSplitSettings Load()
        {
            return ApplicationData.DeserializeXml(typeof(RoofSplitSettings), FileName) as RoofSplitSettings ?? new RoofSplitSettings();
        }

        public void Save()
        {
            ApplicationData.SerializeXml(this, Path.Combine(ApplicationData.GetApplicationDataAndToolFolder(ApplicationData.ToolFolderName, true), FileName));
        }
    }
}
