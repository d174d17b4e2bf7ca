/*
 * Builds a split manager on the active document and hands it to the floating menu window. The
 * command starts no transaction.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObvaRen.RoofSplit.Forms;
using ObvaRen.RoofSplit.SplitManager;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Shows the floating split menu for the active document.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cFloatingMenu : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            ShowMenu(new RoofSplitManager(commandData.Application.ActiveUIDocument));
            return Result.Succeeded;
        }

        private static void ShowMenu(RoofSplitManager manager)
        {
            // Show is modeless, so the command returns Succeeded while the window stays open with
            // its manager.
            new WindowFloatingSplitMenu(manager).Show();
        }
    }
}
