namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.Model
{
    /// <summary>
    /// Where the rows of horizontal sheets start when a part is split.
    /// </summary>
    public enum HorizontalSheathingDirection
    {
        FromBottom,
        FromTop
    }
}
