using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObvaRen.Revit.FramingExtensions4D;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Models;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Runs one manager operation on the active document, as the floating window's tasks do: in a
    /// transaction named after the command, kept unless the operation reports an error.
    /// </summary>
    public abstract class RoofSplitCommand : IExternalCommand
    {
        protected static LayoutSplitOptions Options =>
            new LayoutSplitOptions(GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH, GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING);

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var manager = new RoofSplitManager(commandData.Application.ActiveUIDocument);
            manager.DocH.StartTransaction(Localization.GetString(GetType().Name));
            RoofSplitManager.CreateLineStylesForDesigner(manager.DocH.Doc);
            var isError = Run(manager);
            manager.DocH.CommitTransaction(!isError);
            if (isError)
            {
                message = Localization.GetString("messageRoofSplitError");
                return Result.Failed;
            }

            return manager.Cancelled ? Result.Cancelled : Result.Succeeded;
        }

        /// <summary>
        /// The operation; true on error.
        /// </summary>
        protected abstract bool Run(RoofSplitManager manager);
    }
}
