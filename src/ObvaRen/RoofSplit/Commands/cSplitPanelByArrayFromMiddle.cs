using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Splits a picked panel into panels of the array spacing, centred on its middle.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cSplitPanelByArrayFromMiddle : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.SplitPanelToPanels(SplitBy.ARRAY_FROM_MIDDLE, Options);
        }
    }
}
