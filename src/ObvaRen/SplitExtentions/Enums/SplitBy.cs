namespace ObvaRen.SplitExtentions.Enums
{
    /// <summary>
    /// The rule by which one panel is split into panels.
    /// </summary>
    public enum SplitBy
    {
        MIDDLE,
        MAXIMAL_SPACING,
        ARRAY_FROM_MIDDLE,
        MIDDLE_AND_ARRAY,
        SPLIT_FROM_BOTH_ENDS,
        EVEN_DIVIDER_MIDDLE
    }
}
