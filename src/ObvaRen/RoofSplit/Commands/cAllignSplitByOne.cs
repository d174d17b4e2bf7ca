using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Lines a picked layout line up with a picked reference line.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cAllignSplitByOne : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.AllignSplits(AllignType.SPLIT_BY_ONE, Options);
        }
    }
}
