namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// Where the rebar dimension lines of an assembly view are placed.
    /// </summary>
    public enum RebarDimensionPositioningRules
    {
        /// <summary>
        /// On the top and left sides ("TL" pictures).
        /// </summary>
        TopLeftRule,

        /// <summary>
        /// On the bottom and right sides ("BR" pictures).
        /// </summary>
        BottomRight,

        /// <summary>
        /// No rule ("NL" pictures).
        /// </summary>
        NoRule
    }
}
