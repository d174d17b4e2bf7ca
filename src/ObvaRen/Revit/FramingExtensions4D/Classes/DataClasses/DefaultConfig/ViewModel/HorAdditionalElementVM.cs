/*
 * Holds the data a form for a horizontal additional element needs: its settings, the types filter,
 * the wood-formula switch, the configuration type and the frame. Only showReason can change after
 * it is built.
 */
using ObvaRen.CommonControls.Filtering.Implementations.Persistance;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// The view model of a horizontal additional element of a frame.
    /// </summary>
    public class HorAdditionalElementVM
    {
        public HorAdditionalElementVM(AdditionalElementCreateData settings, TypesFilter typesFilter, bool enableFormulasForWood, ConfigurationType configType, TotalFrame frame)
        {
            // The settings object is kept by reference, so edits made through Settings change the
            // caller's own AdditionalElementCreateData.
            Settings = settings;
            TypesFilter = typesFilter;
            EnableFormulasForWood = enableFormulasForWood;
            ConfigType = configType;
            Frame = frame;
        }

        public AdditionalElementCreateData Settings { get; }

        public TypesFilter TypesFilter { get; }

        public bool EnableFormulasForWood { get; }

        public ConfigurationType ConfigType { get; }

        public TotalFrame Frame { get; }

        /// <summary>
        /// Stays Create, the enum's first value, until it is set.
        /// </summary>
        public FormShowReason showReason { get; set; }
    }
}
