/*
 * Shows a dialog titled with the localized command name. It shows the package's display name and
 * its version.
 */
using Ac.Mui;
using Ac.Products;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ObvaRen.RoofSplit.Commands
{
    /// <summary>
    /// Shows the product's name and version.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class cAbout : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var package = CurrentPackage.Package;
            // The major number comes from package.Definition, while the minor and build numbers
            // come from the package itself.
            TaskDialog.Show(Localization.GetString("cAbout"),
                $"{package.DisplayName} {package.Definition.VersionMajor}.{package.VersionMinor}.{package.VersionBuild}");
            return Result.Succeeded;
        }
    }
}
