// Stand-in for the Revit API (Autodesk.Revit.UI.Selection): a CAD host, not rebuilt. The user's
// picks come from a queue that a test or the host example fills: an element, or an element and a
// point on one of its faces, or a bare point. Each pick goes through the selection filter; a pick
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
        private readonly Queue<KeyValuePair<ElementId, XYZ>> _picks = new Queue<KeyValuePair<ElementId, XYZ>>();

        internal Selection(Document document)
        {
            _document = document;
        }

        /// <summary>Queues the user's next pick: an element, with the point clicked on it, if any.</summary>
        public void QueuePick(ElementId elementId, XYZ point = null) => _picks.Enqueue(new KeyValuePair<ElementId, XYZ>(elementId, point));

        /// <summary>Queues a point picked in the view.</summary>
        public void QueuePoint(XYZ point) => QueuePick(null, point);

        public Reference PickObject(ObjectType objectType) => PickObject(objectType, null, string.Empty);

        public Reference PickObject(ObjectType objectType, string statusPrompt) => PickObject(objectType, null, statusPrompt);

        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            while (true)
            {
                var pick = Next();
                var element = _document.GetElement(pick.Key);
                var reference = element == null ? null : ReferenceOf(element, objectType, pick.Value);
                if (reference != null && (selectionFilter == null
                    || (selectionFilter.AllowElement(element) && selectionFilter.AllowReference(reference, pick.Value))))
                {
                    return reference;
                }
            }
        }

        /// <summary>All queued picks up to the first bare point or the end of the queue.</summary>
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            var references = new List<Reference>();
            while (_picks.Count > 0 && _picks.Peek().Key != null)
            {
                var pick = _picks.Dequeue();
                var element = _document.GetElement(pick.Key);
                var reference = element == null ? null : ReferenceOf(element, objectType, pick.Value);
                if (reference != null && (selectionFilter == null || selectionFilter.AllowElement(element)))
                {
                    references.Add(reference);
                }
            }

            return references;
        }

        public XYZ PickPoint(string statusPrompt)
        {
            var pick = Next();
            return pick.Value ?? PickPoint(statusPrompt);
        }

        private KeyValuePair<ElementId, XYZ> Next()
        {
            if (_picks.Count == 0)
            {
                throw new OperationCanceledException("The user cancelled the pick.");
            }

            return _picks.Dequeue();
        }

        private static Reference ReferenceOf(Element element, ObjectType objectType, XYZ point)
        {
            if (objectType == ObjectType.Element)
            {
                return new Reference(element);
            }

            var face = point == null ? null : (element as RoofBase)?.GetFaces().FirstOrDefault(f => f.Contains(point));
            return face == null ? null : new Reference(element, face.Reference.FaceIndex, point);
        }
    }
}
