/*
 * Plugs the roof split tool into Revit's startup. It resets the culture, then runs the package and
 * software check, and returns Failed when that check is false. Otherwise it sets the UI language,
 * flags that the menu is being built from startup, creates the ribbon menu and returns Succeeded.
 * Shutdown does no work.
 */
namespace ObvaRen.RoofSplit.Applications
{
    using System.IO;
    using Ac.Mui;
    using Ac.Mui.Utils;
    using ObvaRen.Utilities.AppDomainUtils;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;

    /// <summary>
    /// Startup.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class StartUp : IExternalApplication
    {
        public Result OnStartup(UIControlledApplication application)
        {
            // The culture reset runs first, before the check and the language lookup.
            Culture.ResetCurrentCultureToOriginal();
            var isOk = CheckCurrentPackageAndSoftware.Check();

            if (isOk == false)
            {
                // On a failed check, no language is set and no menu is created.
                return Result.Failed;
            }

            Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");
            // This flag must be set before Create, because CreateRibbon reads it to decide whether
            // to run the update check.
            Menu.CreateMenu.InitializedFromRevitStartUp = true;

            Menu.CreateMenu.Create(application);

            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }
    }
}
