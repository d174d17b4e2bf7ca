using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Deletes the layout lines of a picked roof.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cDeleteLayoutFromRoof : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.DeleteLayoutFromRoof();
        }
    }
}
