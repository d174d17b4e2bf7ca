using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Selection
{
    public static class FramedHostObjectSelectionManager
    {
        /// <summary>
        /// Asks the user to pick one opening of a framed host: a window, door or wall opening as
        /// allowed. Returns the opening, with its GUID (its unique id) and its host's frames; null
        /// and empty outputs when the pick is cancelled or is no allowed opening of a framed host.
        /// </summary>
        public static Element GetSingleOpeningAndFrame(UIDocument uiDoc, out string openingGuid, out WallAndFrames wf, bool allowWindows, bool allowDoors, bool allowWallOpenings)
        {
            openingGuid = null;
            wf = null;
            Reference reference;
            try
            {
                reference = uiDoc.Selection.PickObject(ObjectType.Element, FramingLocalizationUtils.GetString("promptSelectOpening", "Select an opening"));
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return null;
            }

            var element = uiDoc.Document.GetElement(reference.ElementId);
            var category = element.Category?.Id.IntegerValue;
            Element host = null;
            if (element is FamilyInstance instance && (allowWindows && category == (int)BuiltInCategory.OST_Windows || allowDoors && category == (int)BuiltInCategory.OST_Doors))
            {
                host = instance.Host;
            }
            else if (element is Opening opening && allowWallOpenings)
            {
                host = opening.Host;
            }

            var frames = host == null ? null : new WallAndFrames(host);
            if (frames == null || frames.Frames.Count == 0)
            {
                return null;
            }

            openingGuid = element.UniqueId;
            wf = frames;
            return element;
        }
    }
}
