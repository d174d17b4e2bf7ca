namespace ObvaRen.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
    /// <summary>
    /// The marking tabs of the marking configuration tree.
    /// </summary>
    public enum MarkingUiCategory
    {
        Plates,
        Studs,
        CltPanels,
        Modules,
    }
}
