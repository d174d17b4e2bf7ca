using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Splits a picked panel at its middle and every array spacing outward.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cSplitPanelByMiddleAndArray : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.SplitPanelToPanels(SplitBy.MIDDLE_AND_ARRAY, Options);
        }
    }
}
