// Stand-in for the Revit API (Autodesk.Revit.UI.Selection): a CAD host, not rebuilt. The user's
// picks come from a queue that a test or the host example fills: a reference, an element, an
// element and a point on one of its faces, or a bare point. Each pick goes through the selection filter; a pick
// the filter refuses cannot be made, so it is passed over. An empty queue is the user pressing Esc.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;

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

        internal Selection(Document document)
        {
            _document = document;
        }

        /// <summary>The user's coming picks, in order: references, or what QueuePick and QueuePoint add (stand-in only).</summary>
        public Queue<object> Picks { get; } = new Queue<object>();

        /// <summary>Queues the user's next pick: an element, with the point clicked on it, if any.</summary>
        public void QueuePick(ElementId elementId, XYZ point = null) => Picks.Enqueue(new KeyValuePair<ElementId, XYZ>(elementId, point));

        /// <summary>Queues a point picked in the view.</summary>
        public void QueuePoint(XYZ point) => Picks.Enqueue(point);

        public ICollection<ElementId> GetElementIds() => _selected.ToList();

        public void SetElementIds(ICollection<ElementId> elementIds) => _selected = elementIds.ToList();

        public Reference PickObject(ObjectType objectType) => PickObject(objectType, null, string.Empty);

        public Reference PickObject(ObjectType objectType, string statusPrompt) => PickObject(objectType, null, statusPrompt);

        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            while (true)
            {
                var reference = ReferenceOf(Next(), objectType);
                if (reference != null && Allows(selectionFilter, objectType, reference))
                {
                    return reference;
                }
            }
        }

        /// <summary>All queued element picks up to the first bare point or the end of the queue.</summary>
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            var references = new List<Reference>();
            while (Picks.Count > 0 && !(Picks.Peek() is XYZ))
            {
                var reference = ReferenceOf(Picks.Dequeue(), objectType);
                if (reference != null && Allows(selectionFilter, objectType, reference))
                {
                    references.Add(reference);
                }
            }

            return references;
        }

        public XYZ PickPoint(string statusPrompt)
        {
            var pick = Next();
            return pick as XYZ ?? (pick is KeyValuePair<ElementId, XYZ> onElement && onElement.Value != null ? onElement.Value : PickPoint(statusPrompt));
        }

        private object Next()
        {
            if (Picks.Count == 0)
            {
                throw new OperationCanceledException("The user cancelled the pick.");
            }

            return Picks.Dequeue();
        }

        private bool Allows(ISelectionFilter filter, ObjectType objectType, Reference reference)
        {
            var element = _document.GetElement(reference.ElementId);
            return element != null && (filter == null || filter.AllowElement(element)
                && (objectType == ObjectType.Element || filter.AllowReference(reference, reference.GlobalPoint)));
        }

        /// <summary>The reference a pick gives: a queued reference as it is; a queued element, as itself or as its face at the point.</summary>
        private Reference ReferenceOf(object pick, ObjectType objectType)
        {
            if (pick is Reference reference)
            {
                return reference;
            }

            if (!(pick is KeyValuePair<ElementId, XYZ> onElement) || !(_document.GetElement(onElement.Key) is Element element))
            {
                return null;
            }

            if (objectType == ObjectType.Element)
            {
                return new Reference(element);
            }

            var face = onElement.Value == null ? null : (element as RoofBase)?.GetFaces().FirstOrDefault(f => f.Contains(onElement.Value));
            return face == null ? null : new Reference(element, face.Reference.FaceIndex, onElement.Value);
        }
    }
}
