using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Splits a panel every array spacing from a first picked point toward a second.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cSplitPanelByFirstToSecond : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.SplitPanelBySelected(Options);
        }
    }
}
