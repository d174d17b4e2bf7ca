namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    using ObvaRen.SplitExtentions;

    /// <summary>
    /// The special layout of a part: how it is split.
    /// </summary>
    public class SpecialLayoutSettings
    {
        public SplitSettings SplitS { get; set; }
    }
}
