using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Splits a picked panel every array spacing from both ends.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cSplitPanelFromBothEnds : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.SplitPanelToPanels(SplitBy.SPLIT_FROM_BOTH_ENDS, Options);
        }
    }
}
