/*
 * Opens the help address that ConfigAppDomain gives for the "update" key, using Process.Start, and
 * reports success to Revit.
 */
using System.Diagnostics;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObvaRen.Utilities.AppDomainUtils;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Opens the page where the newer build is downloaded.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class commandUpdate : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The started process is neither kept nor awaited, so the command returns at once.
            Process.Start(ConfigAppDomain.GetHelpUrl("update"));
            return Result.Succeeded;
        }
    }
}
