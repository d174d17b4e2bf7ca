/*
 * Opens the split panel settings through a manager built on the active document. It bypasses the
 * shared command base, so no transaction is started and the result is always Succeeded.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObvaRen.RoofSplit.SplitManager;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Shows the panel split settings.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cSplitPanelSettings : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            new RoofSplitManager(commandData.Application.ActiveUIDocument).OpenSplitPanelSettings();
            return Result.Succeeded;
        }
    }
}
