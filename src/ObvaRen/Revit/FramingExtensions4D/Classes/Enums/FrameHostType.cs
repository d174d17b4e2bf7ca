namespace ObvaRen.Revit.FramingExtensions4D.Classes.Enums
{
    /// <summary>
    /// The host a framing configuration tree is built for. The wall must stay first (0): the
    /// trees take any other value for a floor.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame = 0,
        FloorFrame
    }
}
