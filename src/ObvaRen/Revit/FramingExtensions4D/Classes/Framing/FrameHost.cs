using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing
{
    /// <summary>
    /// The host element (a wall) that frames are made for.
    /// </summary>
    public class FrameHost
    {
        public FrameHost(Element host)
        {
            Host = host;
        }

        public Element Host { get; }

        public Document Document => Host.Document;

        public FrameVectors Fv => new FrameVectors(Host is Wall wall ? wall.Orientation : XYZ.BasisZ);
    }
}
