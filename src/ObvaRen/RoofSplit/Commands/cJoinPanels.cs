using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Joins the two panels on either side of a picked layout line.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cJoinPanels : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.JoinPanels();
        }
    }
}
