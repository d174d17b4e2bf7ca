using System.Diagnostics;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObvaRen.Utilities.AppDomainUtils;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Opens the help page.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cEHelp : IExternalCommand
    {
        /// <summary>
        /// The address of the help page, from the settings.
        /// </summary>
        public static string GetHelpURL()
        {
            return ConfigAppDomain.GetHelpUrl(string.Empty);
        }

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Process.Start(GetHelpURL());
            return Result.Succeeded;
        }
    }
}
