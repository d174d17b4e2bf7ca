using System.Linq;
using ObvaRen.Revit.WPFStyles.ObservableCollections;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// The dimension lines of the main element, first the one placed first, each with the
    /// assembly views it is drawn in.
    /// </summary>
    public class MainElementPriorities
    {
        public ObservableCollectionEx<AssemblyViewsVisibility> Priorities { get; set; } = new ObservableCollectionEx<AssemblyViewsVisibility>();

        /// <summary>
        /// A dimension line of the main element is drawn in the front view.
        /// </summary>
        public bool Front()
        {
            return Priorities.Any(x => x.Front);
        }

        public bool Side()
        {
            return Priorities.Any(x => x.Side);
        }

        public bool Back()
        {
            return Priorities.Any(x => x.Back);
        }
    }
}
