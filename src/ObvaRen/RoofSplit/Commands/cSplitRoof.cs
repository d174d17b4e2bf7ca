using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Lays out a picked roof from the work point.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cSplitRoof : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.SplitRoof(SplitType.WORK_POINT_SPLIT, Options);
        }
    }
}
