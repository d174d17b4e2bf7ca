namespace ObvaRen.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// The role of a framing member, used to label it.
    /// </summary>
    public enum StudType
    {
        INVALID,
        VerticalStud,
        TopStud,
        BottomStud,
        KingStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        HeaderStud,
        TopSupportHeaderStud,
        SillStud,
        TopCrippleStud,
        BottomCripleStud,
        NoggingStud,
        AdditionalNogging,
        WallEndFEnd,
    }
}
