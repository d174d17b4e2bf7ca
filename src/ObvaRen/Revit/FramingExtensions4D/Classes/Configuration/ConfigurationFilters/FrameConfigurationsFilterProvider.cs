namespace ObvaRen.Revit.FramingExtensions4D.Classes.Configuration.ConfigurationFilters
{
    /// <summary>
    /// Keeps the filter of the configuration lists for the session.
    /// </summary>
    public static class FrameConfigurationsFilterProvider
    {
        private static FrameConfigurationsFilter _cached;

        /// <summary>
        /// The filter set last; null when none is set, and nothing is filtered.
        /// </summary>
        public static FrameConfigurationsFilter GetCached()
        {
            return _cached;
        }

        public static void SetCached(FrameConfigurationsFilter filter)
        {
            _cached = filter;
        }
    }
}
