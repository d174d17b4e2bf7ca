using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Spaces a picked side's lines as the reference lines between two picked lines.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cAllignSplitsByTwo : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.AllignSplits(AllignType.BY_TWO, Options);
        }
    }
}
