/*
 * Opens the configuration window that links host object types and their layers to framing
 * settings, preselecting an entry when a single selected element matches the requested kind. The
 * settings come from the caller's callback for the active document. The selection is then checked
 * against frameCode ("Floor", "Wall" or "Roof"), either to find the preselected entry or to warn
 * about a single element of another kind. The window is shown modally with its settings bound to a
 * file, and the framing check form is refreshed after it closes, whatever the outcome.
 */
using Ac.Revit.Framing4D.UI.ViewModels.FrameHostTypes;
using ObvaRen.ElementUtils;
using ObvaRen.Revit.Extentions.Utilities;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ObvaRen.Revit.FramingUI.Forms;
using ObvaRen.Utilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Windows;
using Ac.Revit.Framing4D.Klienti;
using ObvaRen.Revit.FramingExtensions4D.Forms.Windows;
using Autodesk.Revit.DB.Architecture;
using static ObvaRen.Revit.FramingExtensions4D.Classes.Framing.FramingServices.VolumeFramingService;
using ObvaRen.Revit.Extentions.Utilities.SolidUtilities;
using ObvaRen.Common.UI;
    
namespace ObvaRen.Revit.FramingUI
{
    public static class LinkHostObjectLayers
    {
        /// <summary>
        /// frameCode is compared as an exact, case-sensitive string. Any value other than the three
        /// handled ones leaves the selection unused, and the window opens with nothing preselected.
        /// </summary>
        public static Result ShowWallLinkWindow(UIDocument uiDoc, 
            string windowTitle, 
            Func<Document, FrameHostTypesMegaConfig> getLinkInfoCallback,
            string frameCode)
        {
            // Stays Failed unless a wrong selection makes it Cancelled or the dialog returns true.
            Result result = Result.Failed;

            var settings = getLinkInfoCallback(uiDoc.Document);

            var elements = SelectionUtils.GetElementsFromSelection(uiDoc);

            // Stays null unless exactly one element of the matching kind is selected, so in every
            // other case the window opens without a preselected entry.
            HostObjectAttrbutesAndLayerInfo selConf = null;

            if (frameCode == "Floor")
            {
                if (elements.Count == 1 && elements[0] is Wall)
                {
                    MessageBoxUtilities.ShowMessageWithText("Wall is selected in project. Select floor or run command without selecton.");

                    result = Result.Cancelled;
                }
                else if (elements.Count == 1 && elements[0] is RoofBase)
                {
                    MessageBoxUtilities.ShowMessageWithText("Roof is selected in project. Select floor or run command without selecton.");

                    result = Result.Cancelled;
                } else if (elements.Count == 1 && elements[0] is CeilingAndFloor ceilAndFloor)
                {
                    // Floors and ceilings both derive from CeilingAndFloor, so either one is
                    // accepted here and looked up by its host object type.
                    selConf = settings.FindInConfig(HostObjectUtilities.GetHostObjectType(ceilAndFloor));
                }
            }
            else if (frameCode == "Wall")
            {
                if (elements.Count == 1 && elements[0] is Wall wall)
                {
                    // FindInConfig receives the element's type rather than the instance: the
                    // WallType here, and the RoofType in the roof branch below.
                    selConf = settings.FindInConfig(wall.WallType);
                }
                else if (elements.Count == 1 && elements[0] is Floor)
                {
                    MessageBoxUtilities.ShowMessageWithText("Floor is selected in project. Select wall or run command without selecton.");

                    result = Result.Cancelled;
                }
                else if (elements.Count == 1 && elements[0] is RoofBase)
                {
                    MessageBoxUtilities.ShowMessageWithText("Roof is selected in project. Select wall or run command without selecton.");

                    result = Result.Cancelled;
                }
            }

            else if (frameCode == "Roof")
            {
                if (elements.Count == 1 && elements[0] is RoofBase roofBase)
                {
                    selConf = settings.FindInConfig(roofBase.RoofType);
                }
                else if (elements.Count == 1 && elements[0] is Floor)
                {
                    MessageBoxUtilities.ShowMessageWithText("Floor is selected in project. Select roof or run command without selecton.");

                    result = Result.Cancelled;
                }
                else if (elements.Count == 1 && elements[0] is Wall)
                {
                    MessageBoxUtilities.ShowMessageWithText("Wall is selected in project. Select roof or run command without selecton.");

                    result = Result.Cancelled;
                }
            }

            var window = new Forms.Config(uiDoc.Document, settings, selConf);
            window.SetTitle(windowTitle);

            // The binding is made before ShowDialog, which blocks until the window closes.
            ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(window, "HostLinkWindowSettings.xml");


            var dialogResult = window.ShowDialog();

            // ShowDialog returns a nullable bool, and both null and false leave the earlier result
            // in place.
            if (dialogResult != null && dialogResult.Value)
            {
                result = Result.Succeeded;

            }

            // Runs on every path, including a cancelled or failed dialog.
            MultiHostFramingService.RefreshCheckFreamingsForm(uiDoc.Document);

            return result;
        }

    }
}
