/*
 * Holds the option groups of a one-layer part's configuration behind properties that raise
 * PropertyChanged when a group is replaced. Each group starts as a new object, so a fresh
 * configuration has no null group. Every setter goes through Set, which stores the value and then
 * raises the event with the property's name. Edits made inside a group do not pass through here
 * and raise nothing on this object. InitDisplayAttributes captions only the dimension groups.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    using System.ComponentModel;
    using ObvaRen.Repository.Configuration;
    using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions;

    /// <summary>
    /// One saved part configuration: the options of a one-layer part, one object per node of the
    /// part configuration tree. Replacing a group notifies.
    /// </summary>
    public class PartConfigurationVM : IXmlConfiguration, IXmlConfigurationWithPersistance<PartConfigurationVM>, INotifyPropertyChanged
    {
        /// <summary>
        /// Every group begins as a new empty object, but a setter can still put null here, and
        /// InitDisplayAttributes reads this one without a null check.
        /// </summary>
        private SheatingDimensions _sheatingDimensionSettings = new SheatingDimensions();
        private SheathingLayerSettings _sheatingLayoutSettings = new SheathingLayerSettings();
        private SpecialLayoutSettings _splitSettings = new SpecialLayoutSettings();
        private SheathingLayerSettings _sheatingMarkSettings = new SheathingLayerSettings();
        private SheathingLayerSettings _additionalOpeningOffsets = new SheathingLayerSettings();
        /// <summary>
        /// L and V use the same type, each with an outer and an inner corner, yet they are two
        /// separate objects.
        /// </summary>
        private PartCornerConnectionSettings _lConnectionSettings = new PartCornerConnectionSettings();
        private PartCornerConnectionSettings _vConnectionSettings = new PartCornerConnectionSettings();
        private PartFreeEndConnectionSettings _freeEndConnectionSettings = new PartFreeEndConnectionSettings();
        /// <summary>
        /// The T connection is a single PartConnectionSettings, with no split into corners or ends.
        /// </summary>
        private PartConnectionSettings _tConnectionSettings = new PartConnectionSettings();
        private CncNailingSettings _cncNailingSettings = new CncNailingSettings();

        /// <summary>
        /// Raised once per property assignment, with the property's name; nothing else in this
        /// class raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public SheatingDimensions SheatingDimensionSettings
        {
            get => _sheatingDimensionSettings;
            set => Set(ref _sheatingDimensionSettings, value, nameof(SheatingDimensionSettings));
        }

        /// <summary>
        /// The layout of the part, also shown on the division profile node.
        /// </summary>
        public SheathingLayerSettings SheatingLayoutSettings
        {
            get => _sheatingLayoutSettings;
            set => Set(ref _sheatingLayoutSettings, value, nameof(SheatingLayoutSettings));
        }

        public SpecialLayoutSettings SplitSettings
        {
            get => _splitSettings;
            set => Set(ref _splitSettings, value, nameof(SplitSettings));
        }

        public SheathingLayerSettings SheatingMarkSettings
        {
            get => _sheatingMarkSettings;
            set => Set(ref _sheatingMarkSettings, value, nameof(SheatingMarkSettings));
        }

        public SheathingLayerSettings AdditionalOpeningOffsets
        {
            get => _additionalOpeningOffsets;
            set => Set(ref _additionalOpeningOffsets, value, nameof(AdditionalOpeningOffsets));
        }

        public PartCornerConnectionSettings LConnectionSettings
        {
            get => _lConnectionSettings;
            set => Set(ref _lConnectionSettings, value, nameof(LConnectionSettings));
        }

        public PartCornerConnectionSettings VConnectionSettings
        {
            get => _vConnectionSettings;
            set => Set(ref _vConnectionSettings, value, nameof(VConnectionSettings));
        }

        public PartFreeEndConnectionSettings FreeEndConnectionSettings
        {
            get => _freeEndConnectionSettings;
            set => Set(ref _freeEndConnectionSettings, value, nameof(FreeEndConnectionSettings));
        }

        public PartConnectionSettings TConnectionSettings
        {
            get => _tConnectionSettings;
            set => Set(ref _tConnectionSettings, value, nameof(TConnectionSettings));
        }

        public CncNailingSettings CncNailingSettings
        {
            get => _cncNailingSettings;
            set => Set(ref _cncNailingSettings, value, nameof(CncNailingSettings));
        }

        /// <summary>
        /// Captions the part's dimension groups ("Horizontal", "Vertical") and sets their hover keys.
        /// </summary>
        public void InitDisplayAttributes()
        {
            // The captions go on the object held now, so a dimension group set later through the
            // setter gets none unless this runs again.
            SheatingDimensionSettings.InitDisplayAttributes(true);
        }

        /// <summary>
        /// Old and new values are not compared, so assigning the same instance still raises the
        /// event. The field is written before the handlers run, so they read the new value.
        /// </summary>
        private void Set<TValue>(ref TValue field, TValue value, string propertyName)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
