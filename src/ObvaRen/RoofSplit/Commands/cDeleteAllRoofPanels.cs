/*
 * Deletes the roof panels only and leaves the side panels, through the shared command base.
 */
using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Deletes every roof panel.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cDeleteAllRoofPanels : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            manager.DeleteRoof(CreateForType.ONLY_ROOFS);
            // Always reports no error, so the base commits the deletion.
            return false;
        }
    }
}
