namespace ObvaRen.SplitExtentions.Models
{
    /// <summary>
    /// What may be left over when a panel is split toward its middle.
    /// </summary>
    public class LayoutSplitOptions
    {
        public LayoutSplitOptions(bool allowCenterForFreeBoth, bool allowDglrBiggerThenStudSpacing)
        {
            AllowCenterForFreeBoth = allowCenterForFreeBoth;
            AllowDglrBiggerThenStudSpacing = allowDglrBiggerThenStudSpacing;
        }

        /// <summary>
        /// The remainder may stay as one centre panel; otherwise it is split at its middle.
        /// </summary>
        public bool AllowCenterForFreeBoth { get; }

        /// <summary>
        /// The remainder may be wider than the spacing; otherwise it is split into equal parts no
        /// wider than the spacing.
        /// </summary>
        public bool AllowDglrBiggerThenStudSpacing { get; }
    }
}
