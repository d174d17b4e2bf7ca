using System.Collections.Generic;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    /// <summary>
    /// An opening (window, door) of a frame and the members made around it.
    /// </summary>
    public class FrameOpening
    {
        /// <summary>
        /// The unique id of the opening's element.
        /// </summary>
        public string Guid { get; set; }

        public OpeningInstanceSettings InstanceSettings { get; set; } = new OpeningInstanceSettings();

        /// <summary>
        /// The opening's sides, in feet from the start of the host's location line.
        /// </summary>
        public double Left { get; set; }

        public double Right { get; set; }

        /// <summary>
        /// Unique ids of the members made for the opening.
        /// </summary>
        public List<string> Members { get; set; } = new List<string>();
    }
}
