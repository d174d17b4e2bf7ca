namespace ObvaRen.SplitExtentions.Enums
{
    /// <summary>
    /// How a roof or a roof side is split into panels.
    /// </summary>
    public enum SplitType
    {
        /// <summary>
        /// Every panel width, from the work point.
        /// </summary>
        WORK_POINT_SPLIT,

        /// <summary>
        /// Through each corner of the side's outline.
        /// </summary>
        BY_ROOF_SEGMENTS
    }
}
