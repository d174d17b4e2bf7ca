using Autodesk.Revit.DB;
using ObvaRen.CommonControls.Filtering.Implementations.Persistance;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using ObvaRen.Revit.FramingExtensions4D.Classes.Mark;
using ObvaRen.Revit.FramingExtensions4D.Forms.RP;
using Prism.Events;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// The view model that edits the block of one nogging row.
    /// </summary>
    public class NoggingBlockVm : IRuleParameterExtendedProvider
    {
        /// <summary>
        /// The sources are the stud or nogging rule the block was opened from; without them the
        /// block alone is edited, with the additional element's view model as its parent.
        /// </summary>
        public NoggingBlockVm(IRuleParameterExtendedProvider studSource, NoggingInfoVM noggingSource, CustomConnectionBase block, bool extendEnds, StudType labellerStudType, ConfigurationType configType,
            bool isProductionMode, TypesFilter typesFilter, Document doc, TypeOfNogging typeOfNogging, IEventAggregator eventAggregator,
            Element additionalElement, HorAdditionalElementVM additionalElementVm, AdditionalElementCreateData additionalElementData)
        {
            StudSource = studSource;
            NoggingSource = noggingSource;
            Block = block;
            ExtendEnds = extendEnds;
            LabellerStudType = labellerStudType;
            ConfigType = configType;
            IsProductionMode = isProductionMode;
            TypesFilter = typesFilter;
            Doc = doc;
            TypeOfNogging = typeOfNogging;
            EventAggregator = eventAggregator;
            AdditionalElement = additionalElement;
            AdditionalElementVm = additionalElementVm;
            AdditionalElementData = additionalElementData;
        }

        public IRuleParameterExtendedProvider StudSource { get; }

        public NoggingInfoVM NoggingSource { get; }

        public CustomConnectionBase Block { get; }

        public bool ExtendEnds { get; }

        /// <summary>
        /// The stud type the block's members are labelled with.
        /// </summary>
        public StudType LabellerStudType { get; }

        public ConfigurationType ConfigType { get; }

        public bool IsProductionMode { get; }

        public TypesFilter TypesFilter { get; }

        public Document Doc { get; }

        public TypeOfNogging TypeOfNogging { get; }

        /// <summary>
        /// Where the view model publishes its changes.
        /// </summary>
        public IEventAggregator EventAggregator { get; }

        public Element AdditionalElement { get; }

        public HorAdditionalElementVM AdditionalElementVm { get; }

        public AdditionalElementCreateData AdditionalElementData { get; }

        public string TAG { get; set; }

        public string DisplayName { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType => LabellerStudType;

        /// <summary>
        /// The Roman numeral of the nogging row the block was opened from (" II" for the second
        /// row); empty without one.
        /// </summary>
        public string GetIndexString()
        {
            return NoggingSource == null ? "" : NoggingInfoVM.GetRomanNumberFromIndex(NoggingSource.Index);
        }
    }
}
