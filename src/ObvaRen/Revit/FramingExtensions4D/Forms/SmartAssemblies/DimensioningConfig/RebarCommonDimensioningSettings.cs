using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// Where the rebar dimensions of a view go.
    /// </summary>
    public class RebarCommonDimensioningSettings : ObservableObject
    {
        private RebarDimensionPositioningRules _positioningRule;
        private bool _useMaxDistance;

        public RebarDimensionPositioningRules PositioningRule
        {
            get => _positioningRule;
            set
            {
                _positioningRule = value;
                OnPropertyChanged(nameof(PositioningRule));
            }
        }

        /// <summary>
        /// The dimension lines keep no more than a maximum distance from the bars.
        /// </summary>
        public bool UseMaxDistance
        {
            get => _useMaxDistance;
            set
            {
                _useMaxDistance = value;
                OnPropertyChanged(nameof(UseMaxDistance));
            }
        }
    }
}
