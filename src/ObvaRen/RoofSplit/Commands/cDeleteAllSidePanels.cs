/*
 * Deletes the side panels only and leaves the roof panels, through the shared command base.
 */
using Autodesk.Revit.Attributes;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Deletes every side panel.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cDeleteAllSidePanels : RoofSplitCommand
    {
        protected override bool Run(RoofSplitManager manager)
        {
            manager.DeleteRoof(CreateForType.ONLY_SIDE_ROOFS);
            // Always reports no error, so the base commits the deletion and returns Succeeded or
            // Cancelled.
            return false;
        }
    }
}
