namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The L or V connection options of a one-layer part: at the outer and at the inner corner.
    /// </summary>
    public class PartCornerConnectionSettings
    {
        public PartConnectionSettings OuterCorner { get; set; } = new PartConnectionSettings();

        public PartConnectionSettings InnerCorner { get; set; } = new PartConnectionSettings();
    }
}
