using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Makes the side panels of every side layout.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cCreateAllSidePanels : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.CreateRoofPanelsForSide();
        }
    }
}
