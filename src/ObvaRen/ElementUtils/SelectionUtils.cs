using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ObvaRen.ElementUtils
{
    public static class SelectionUtils
    {
        /// <summary>
        /// Leaves nothing selected in the document's view.
        /// </summary>
        public static void ClearSelection(UIDocument uiDoc)
        {
            uiDoc.Selection.SetElementIds(new List<ElementId>());
        }

        /// <summary>
        /// The elements selected in the document's view; empty when nothing is selected.
        /// </summary>
        public static IList<Element> GetElementsFromSelection(UIDocument uiDoc)
        {
            return uiDoc.Selection.GetElementIds().Select(id => uiDoc.Document.GetElement(id)).ToList();
        }
    }
}
