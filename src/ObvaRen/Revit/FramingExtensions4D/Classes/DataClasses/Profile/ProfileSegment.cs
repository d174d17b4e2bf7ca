namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Profile
{
    /// <summary>
    /// A segment of a frame's top or bottom outline, where another host's frame joins it.
    /// </summary>
    public class ProfileSegment
    {
        /// <summary>
        /// The slope, in radians, by which the joined frame's members are rotated.
        /// </summary>
        public double FrameSlope { get; set; }
    }
}
