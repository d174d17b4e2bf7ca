namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    using System.ComponentModel;
    using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
    using Prism.Events;

    /// <summary>
    /// The smart-assemblies dimensioning options. Each setter notifies, so the settings tree
    /// refreshes its preview pictures.
    /// </summary>
    public class SmartAssembliesSettingsVM : INotifyPropertyChanged
    {
        private bool _hostedOnlyTotalDimensionSteel;
        private bool _hostedLinesInGeometryArePrioritySteel;
        private bool _hostedOnlyTotalDimensionConrete;
        private DimensionPositioningRules _positioningRule;
        private bool _joinOpeningsInOneLine;
        private double _cutIsOpeningIfBiggerThen;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinStandartCuts;
        private bool _joinNonStandartCuts;
        private bool _hideOldUiOptions;

        /// <summary>
        /// Where the settings window's events go; null when nothing listens.
        /// </summary>
        public IEventAggregator _eventAggregator;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The assembly views in which hosted steel details are dimensioned.
        /// </summary>
        public AssemblyViewsVisibility VisibilitySteelDetails { get; set; } = new AssemblyViewsVisibility();

        /// <summary>
        /// The assembly views in which hosted concrete details are dimensioned.
        /// </summary>
        public AssemblyViewsVisibility VisibilityConcreteDetails { get; set; } = new AssemblyViewsVisibility();

        public SplitOnEqualitySettings MainElementSplitOnEquality { get; set; } = new SplitOnEqualitySettings();

        public SplitOnEqualitySettings HostedSteelSplitOnEquality { get; set; } = new SplitOnEqualitySettings();

        public SplitOnEqualitySettings HostedConcreteSplitOnEquality { get; set; } = new SplitOnEqualitySettings();

        public SplitOnEqualitySettings RebarsSplitOnEquality { get; set; } = new SplitOnEqualitySettings();

        /// <summary>
        /// Hosted steel details get only their total dimension.
        /// </summary>
        public bool HostedOnlyTotalDimensionSteel
        {
            get => _hostedOnlyTotalDimensionSteel;
            set => Set(ref _hostedOnlyTotalDimensionSteel, value, nameof(HostedOnlyTotalDimensionSteel));
        }

        /// <summary>
        /// The lines of hosted steel details come first in the main element's geometry.
        /// </summary>
        public bool HostedLinesInGeometryArePrioritySteel
        {
            get => _hostedLinesInGeometryArePrioritySteel;
            set => Set(ref _hostedLinesInGeometryArePrioritySteel, value, nameof(HostedLinesInGeometryArePrioritySteel));
        }

        /// <summary>
        /// Hosted concrete details get only their total dimension.
        /// </summary>
        public bool HostedOnlyTotalDimensionConrete
        {
            get => _hostedOnlyTotalDimensionConrete;
            set => Set(ref _hostedOnlyTotalDimensionConrete, value, nameof(HostedOnlyTotalDimensionConrete));
        }

        public DimensionPositioningRules PositioningRule
        {
            get => _positioningRule;
            set => Set(ref _positioningRule, value, nameof(PositioningRule));
        }

        public bool JoinOpeningsInOneLine
        {
            get => _joinOpeningsInOneLine;
            set => Set(ref _joinOpeningsInOneLine, value, nameof(JoinOpeningsInOneLine));
        }

        /// <summary>
        /// A cut larger than this counts as an opening.
        /// </summary>
        public double CutIsOpeningIfBiggerThen
        {
            get => _cutIsOpeningIfBiggerThen;
            set => Set(ref _cutIsOpeningIfBiggerThen, value, nameof(CutIsOpeningIfBiggerThen));
        }

        public bool JoinStandartAndNonStandartCuts
        {
            get => _joinStandartAndNonStandartCuts;
            set => Set(ref _joinStandartAndNonStandartCuts, value, nameof(JoinStandartAndNonStandartCuts));
        }

        public bool JoinStandartCuts
        {
            get => _joinStandartCuts;
            set => Set(ref _joinStandartCuts, value, nameof(JoinStandartCuts));
        }

        public bool JoinNonStandartCuts
        {
            get => _joinNonStandartCuts;
            set => Set(ref _joinNonStandartCuts, value, nameof(JoinNonStandartCuts));
        }

        /// <summary>
        /// The settings window hides the hosted metal, hosted concrete and rebar branches.
        /// </summary>
        public bool HideOldUiOptions
        {
            get => _hideOldUiOptions;
            set => Set(ref _hideOldUiOptions, value, nameof(HideOldUiOptions));
        }

        /// <summary>
        /// The assembly views in which the main element is dimensioned.
        /// </summary>
        public AssemblyViewsVisibility VisibilityMainElement { get; set; } = new AssemblyViewsVisibility();

        public MainElementPriorities MainElementPriorities { get; set; } = new MainElementPriorities();

        public RebarDimensioningSettings RebarSettings { get; set; } = new RebarDimensioningSettings();

        public DimensionPrioritySettings DimesnionPrioritys { get; set; } = new DimensionPrioritySettings();

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Set<TValue>(ref TValue field, TValue value, string propertyName)
        {
            field = value;
            OnPropertyChanged(propertyName);
        }
    }
}
