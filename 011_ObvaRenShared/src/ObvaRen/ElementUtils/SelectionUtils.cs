using System.Collections.Generic;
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
    }
}
