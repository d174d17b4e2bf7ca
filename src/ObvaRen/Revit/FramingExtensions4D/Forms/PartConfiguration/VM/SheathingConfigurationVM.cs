/*
 * Holds the option groups of a sheathing configuration behind properties that raise
 * PropertyChanged when a group is replaced. The layout, mark and opening-offset groups each pair
 * an inner and an outer SheathingLayerSettings, where the part configuration keeps a single one.
 * Each setter goes through Set, which stores the value and then raises the event; edits inside a
 * group raise nothing here. Unlike the part configuration, it has no split settings and no
 * InitDisplayAttributes.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    using System.ComponentModel;
    using ObvaRen.Repository.Configuration;
    using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions;

    /// <summary>
    /// One saved sheathing configuration: the options of the inner and the outer sheathing, one
    /// object per node of the sheathing configuration tree. Replacing a group notifies.
    /// </summary>
    public class SheathingConfigurationVM : IXmlConfiguration, IXmlConfigurationWithPersistance<SheathingConfigurationVM>, INotifyPropertyChanged
    {
        /// <summary>
        /// The dimension settings use the same type as in the part configuration.
        /// </summary>
        private SheatingDimensions _sheatingDimensionSettings = new SheatingDimensions();
        /// <summary>
        /// These three groups are separate InnerOuterSheathingSettings objects. Their inner and
        /// outer captions come only from their own InitDisplayAttributes, which this class never
        /// calls.
        /// </summary>
        private InnerOuterSheathingSettings _sheatingLayoutSettings = new InnerOuterSheathingSettings();
        private InnerOuterSheathingSettings _sheatingMarkSettings = new InnerOuterSheathingSettings();
        private InnerOuterSheathingSettings _additionalOpeningOffsets = new InnerOuterSheathingSettings();
        /// <summary>
        /// L and V use the sheathing corner type, as two separate instances of it.
        /// </summary>
        private SheathingCornerConnectionSettings _lConnectionSettings = new SheathingCornerConnectionSettings();
        private SheathingCornerConnectionSettings _vConnectionSettings = new SheathingCornerConnectionSettings();
        private SheathingFreeEndConnectionSettings _freeEndConnectionSettings = new SheathingFreeEndConnectionSettings();
        /// <summary>
        /// The T connection has its own set type here, rather than the single
        /// PartConnectionSettings that a part uses.
        /// </summary>
        private TConnectionSet _tConnectionSettings = new TConnectionSet();
        private CncNailingSettings _cncNailingSettings = new CncNailingSettings();

        /// <summary>
        /// Raised once for every setter call, with the property's name, and from nowhere else.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public SheatingDimensions SheatingDimensionSettings
        {
            get => _sheatingDimensionSettings;
            set => Set(ref _sheatingDimensionSettings, value, nameof(SheatingDimensionSettings));
        }

        /// <summary>
        /// The layout of each sheathing, also shown on the division profile node.
        /// </summary>
        public InnerOuterSheathingSettings SheatingLayoutSettings
        {
            get => _sheatingLayoutSettings;
            set => Set(ref _sheatingLayoutSettings, value, nameof(SheatingLayoutSettings));
        }

        public InnerOuterSheathingSettings SheatingMarkSettings
        {
            get => _sheatingMarkSettings;
            set => Set(ref _sheatingMarkSettings, value, nameof(SheatingMarkSettings));
        }

        public InnerOuterSheathingSettings AdditionalOpeningOffsets
        {
            get => _additionalOpeningOffsets;
            set => Set(ref _additionalOpeningOffsets, value, nameof(AdditionalOpeningOffsets));
        }

        public SheathingCornerConnectionSettings LConnectionSettings
        {
            get => _lConnectionSettings;
            set => Set(ref _lConnectionSettings, value, nameof(LConnectionSettings));
        }

        public SheathingCornerConnectionSettings VConnectionSettings
        {
            get => _vConnectionSettings;
            set => Set(ref _vConnectionSettings, value, nameof(VConnectionSettings));
        }

        public SheathingFreeEndConnectionSettings FreeEndConnectionSettings
        {
            get => _freeEndConnectionSettings;
            set => Set(ref _freeEndConnectionSettings, value, nameof(FreeEndConnectionSettings));
        }

        public TConnectionSet TConnectionSettings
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
        /// Writes first, then notifies, so handlers read the new group; assigning the same
        /// instance, or null again, still raises the event.
        /// </summary>
        private void Set<TValue>(ref TValue field, TValue value, string propertyName)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
