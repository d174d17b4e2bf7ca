using System.Collections.Generic;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups
{
    /// <summary>
    /// Frame members braced together.
    /// </summary>
    public class BracingGroup
    {
        /// <summary>
        /// Unique ids of the group's members.
        /// </summary>
        public List<string> Beams { get; set; } = new List<string>();
    }
}
