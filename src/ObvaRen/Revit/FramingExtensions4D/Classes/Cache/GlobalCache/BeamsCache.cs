using ObvaRen.CommonControls.Filtering.Implementations.Persistance;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Cache.GlobalCache
{
    /// <summary>
    /// The framing types found in the document, kept for the session.
    /// </summary>
    public class BeamsCache
    {
        /// <summary>
        /// The types the cache was last built with.
        /// </summary>
        public TypesFilter LastSeenTypesFilter { get; set; }
    }
}
