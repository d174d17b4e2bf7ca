// Stand-in for the Revit API (Autodesk.Revit.UI.Selection): a CAD host, not rebuilt. The user's
// picks come from a queue that the example or a test fills; each pick goes through the selection
// filter as in Revit, a pick the filter refuses is not taken, and an empty queue throws
// OperationCanceledException, as when the user presses Esc.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType
    {
        Nothing,
        Element,
        PointOnElement,
        Edge,
        Face,
    }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    public class Selection
    {
        private readonly Document _document;
        private List<ElementId> _selected = new List<ElementId>();

        public Selection(Document document)
        {
            _document = document;
        }

        /// <summary>The user's coming picks, in order (stand-in only).</summary>
        public Queue<object> Picks { get; } = new Queue<object>();

        public ICollection<ElementId> GetElementIds() => _selected.ToList();

        public void SetElementIds(ICollection<ElementId> elementIds) => _selected = elementIds.ToList();

        public Reference PickObject(ObjectType objectType, string statusPrompt) => PickObject(objectType, null, statusPrompt);

        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            while (Picks.Count > 0)
            {
                if (Picks.Dequeue() is Reference reference && Allows(selectionFilter, objectType, reference))
                {
                    return reference;
                }
            }

            throw new Exceptions.OperationCanceledException("The user cancelled the pick.");
        }

        private bool Allows(ISelectionFilter filter, ObjectType objectType, Reference reference)
        {
            var element = _document.GetElement(reference.ElementId);
            return element != null && (filter == null || filter.AllowElement(element)
                && (objectType == ObjectType.Element || filter.AllowReference(reference, null)));
        }
    }
}
