using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Makes the roof layout of a picked side a side layout.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cModifyRoofSidePanelsLayout : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.ModifyRoofSidePanelsLayout();
        }
    }
}
