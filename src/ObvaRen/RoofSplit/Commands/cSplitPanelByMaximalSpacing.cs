using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Splits a picked panel into the fewest equal panels no wider than the maximal spacing.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cSplitPanelByMaximalSpacing : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.SplitPanelToPanels(SplitBy.MAXIMAL_SPACING, Options);
        }
    }
}
