using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing
{
    /// <summary>
    /// One frame of a host, with its host.
    /// </summary>
    public class WallFramingManager
    {
        public WallFramingManager(FrameHost frameHost, TotalFrame frame)
        {
            FrameHost = frameHost;
            Frame = frame;
        }

        public FrameHost FrameHost { get; }

        public TotalFrame Frame { get; }
    }
}
