namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The CNC nailing options of a part or sheathing. The options themselves come with the view
    /// that edits them.
    /// </summary>
    public class CncNailingSettings
    {
    }
}
