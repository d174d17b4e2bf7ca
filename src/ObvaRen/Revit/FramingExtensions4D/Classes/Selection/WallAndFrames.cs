using System.Collections.Generic;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Selection
{
    /// <summary>
    /// A host with the frames stored on it, read when made.
    /// </summary>
    public class WallAndFrames
    {
        public WallAndFrames(Element host)
        {
            FrameHost = new FrameHost(host);
            Frames = TotalFrame.ReadAll(host);
        }

        public FrameHost FrameHost { get; }

        /// <summary>
        /// The host's frames by layer index; empty for a host not framed.
        /// </summary>
        public IList<TotalFrame> Frames { get; }
    }
}
