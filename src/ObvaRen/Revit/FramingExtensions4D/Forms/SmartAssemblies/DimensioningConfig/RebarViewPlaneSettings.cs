using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// What the dimensions of one group of rebars (parallel or perpendicular to the view plane,
    /// bar sets) measure.
    /// </summary>
    public class RebarViewPlaneSettings : ObservableObject
    {
        private bool _distancesBetweenRebars;
        private bool _includeHostElementFaces;

        public bool DistancesBetweenRebars
        {
            get => _distancesBetweenRebars;
            set
            {
                _distancesBetweenRebars = value;
                OnPropertyChanged(nameof(DistancesBetweenRebars));
            }
        }

        /// <summary>
        /// The dimensions also reach the faces of the host element.
        /// </summary>
        public bool IncludeHostElementFaces
        {
            get => _includeHostElementFaces;
            set
            {
                _includeHostElementFaces = value;
                OnPropertyChanged(nameof(IncludeHostElementFaces));
            }
        }
    }
}
