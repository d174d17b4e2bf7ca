/*
 * Restricts Revit interactive picking to elements that pass the supplied stud filter and whose
 * frame also finds a bracing group for them by unique id. References are always rejected, so only
 * whole elements can be picked.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses;

using ObvaRen.Revit.FramingExtensions4D.Classes.Selection;
using ObvaRen.Revit.FramingExtensions4D.Classes.Services.Search;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify
{
    public class BraceGroupElementSelectionFilter : ISelectionFilter
    {
        private readonly ISelectionFilter _studFilter;

        public BraceGroupElementSelectionFilter(ISelectionFilter studFilter)
        {
            _studFilter = studFilter;
        }

        public bool AllowElement(Element elem)
        {
            if (_studFilter.AllowElement(elem))
            {
                // Any exception while resolving the frame or searching its bracing groups counts
                // as a rejection instead of interrupting the pick.
                try
                {
                    TotalFrame frame = ExtractFrameRelatedDataFromElement.GetFrameFromStud(elem, null);
                    if (frame != null && frame.CommonWallFrameInfo != null
                        && frame.SearchBracingGroupBeams(elem.UniqueId) != null) return true;
                }
                catch { }
            }
            return false;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            // Face, edge and point picks are never accepted.
            return false;
        }
        
    }
}
