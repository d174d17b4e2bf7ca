namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The settings a whole frame shares.
    /// </summary>
    public class CommonWallFrameInfo
    {
        public ToolsSettings ToolsSettings { get; set; } = new ToolsSettings();

        /// <summary>
        /// The host's slope angle, in radians.
        /// </summary>
        public double FrameHostSlope { get; set; }

        /// <summary>
        /// The distance between stud centres, in feet.
        /// </summary>
        public double StudSpacing { get; set; }

        /// <summary>
        /// The element id of the studs' family type.
        /// </summary>
        public int StudTypeId { get; set; }
    }
}
