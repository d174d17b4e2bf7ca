using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Makes a roof panel of a picked panel.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cCreateRoofFromPanel : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.CreateRoofFromPanel();
        }
    }
}
