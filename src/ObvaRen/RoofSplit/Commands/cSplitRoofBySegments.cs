using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Lays out a picked roof through the corners of its sides.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cSplitRoofBySegments : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.SplitRoof(SplitType.BY_ROOF_SEGMENTS, Options);
        }
    }
}
