using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing
{
    /// <summary>
    /// The directions of a frame host.
    /// </summary>
    public class FrameVectors
    {
        public FrameVectors(XYZ normal)
        {
            Normal = normal;
        }

        /// <summary>
        /// The host's exterior normal (a wall's orientation; up for other hosts).
        /// </summary>
        public XYZ Normal { get; }
    }
}
