namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// Where the dimension lines of an assembly view are placed.
    /// </summary>
    public enum DimensionPositioningRules
    {
        /// <summary>
        /// On the top and left sides, the shortest way ("TL" pictures).
        /// </summary>
        TopLeftShortest,

        /// <summary>
        /// No rule ("NS" pictures).
        /// </summary>
        NoRule
    }
}
