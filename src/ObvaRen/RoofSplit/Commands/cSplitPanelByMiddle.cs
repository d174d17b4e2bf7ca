using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Splits a picked panel at its middle.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cSplitPanelByMiddle : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.SplitPanelToPanels(SplitBy.MIDDLE, Options);
        }
    }
}
