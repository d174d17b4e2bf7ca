namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// The kinds of items an assembly view dimensions, in the order of the priority list.
    /// </summary>
    public enum DimensionableItemType
    {
        Unknown,
        HostedElements,
        HostedSteelElements,
        Openings,
        ClosedLoopHoles,
        TotalDimenison,
        CutOpeningByDepth,
        CutOpeningNonStandart,
        HostedMasses,
        CutHole,
        Rebar
    }
}
