using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Makes the roof panels of every roof layout.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cCreateAllRoofPanels : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            return manager.CreateAllPanels();
        }
    }
}
