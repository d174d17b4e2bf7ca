/*
 * Builds the view model for a horizontal additional nogging block from creation settings and a
 * frame. An inner HorAdditionalElementVM is created first, given the form's show reason, and then
 * wrapped in a NoggingBlockVm that is fixed to horizontal nogging and non-production mode.
 */
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using ObvaRen.Revit.FramingExtensions4D.Classes.Mark;
using ObvaRen.CommonControls.Filtering.Implementations.Persistance;
using Autodesk.Revit.DB;
using Prism.Events;
namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public static class HorizontalAdditonalNoggingVmFactory
    {

        public static  NoggingBlockVm CreateStandard(AdditionalElementCreateData settings, TotalFrame frame, TypesFilter typesFilter, bool extendEndsEnabled, Document doc, FormShowReason formShowReason, IEventAggregator eventAggregator)
        {
            // The formula flag comes from the frame's tool settings, and the frame's configuration
            // type is passed here and again to the outer block.
            var vm = new HorAdditionalElementVM(settings, typesFilter, frame.CommonWallFrameInfo.ToolsSettings.EnableFormulasForWoodElements, frame.GetConfigurationType(), frame);
            vm.showReason = formShowReason;
            // Stud and nogging sources, the element and its data are passed as null, so the block
            // takes its values from the settings' block and the inner view model.
            return new NoggingBlockVm(studSource: null, noggingSource: null, block: settings.NoggingSettings.Block, extendEnds: extendEndsEnabled, labellerStudType: StudType.AdditionalNogging, configType: frame.GetConfigurationType(), isProductionMode: false, typesFilter: typesFilter, doc: doc, typeOfNogging: TypeOfNogging.Horizontal, eventAggregator, additionalElement: null, additionalElementVm: vm, additionalElementData: null);
        }
    }
}
