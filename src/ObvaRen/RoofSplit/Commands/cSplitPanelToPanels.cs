using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Splits a picked panel into an even number of equal panels no wider than the maximal spacing.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cSplitPanelToPanels : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.SplitPanelToPanels(SplitBy.EVEN_DIVIDER_MIDDLE, Options);
        }
    }
}
