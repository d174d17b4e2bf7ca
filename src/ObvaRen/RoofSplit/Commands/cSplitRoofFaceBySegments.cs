using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Lays out a picked roof side through its corners.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cSplitRoofFaceBySegments : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.SplitRoofByFace(SplitType.BY_ROOF_SEGMENTS, Options);
        }
    }
}
