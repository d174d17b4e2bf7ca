// Stand-in for the Revit API (Autodesk.Revit.DB.Document): a CAD host, not rebuilt. The document
// is an in-memory element store; changes are allowed inside a transaction only, and the open
// transaction keeps what is needed to undo them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private readonly Dictionary<int, Element> _elements = new Dictionary<int, Element>();
        private int _nextId = 1000;

        public Document()
        {
            Settings = new Settings(this);
            Create = new Creation.Document(this);
        }

        public Creation.Document Create { get; }

        public string Title { get; set; } = "Project1";
        public string PathName { get; set; } = string.Empty;
        public Settings Settings { get; }
        public bool IsModifiable => ActiveTransaction != null;
        internal Transaction ActiveTransaction { get; set; }

        public IEnumerable<Element> Elements => _elements.Values.OrderBy(e => e.Id.IntegerValue);

        public Element GetElement(ElementId id) => id != null && _elements.TryGetValue(id.IntegerValue, out var element) ? element : null;

        public Element GetElement(Reference reference) => GetElement(reference.ElementId);

        public Element GetElement(string uniqueId) => _elements.Values.FirstOrDefault(e => e.UniqueId == uniqueId);

        /// <summary>Adds a new element to the store, as the creation methods of the API do.</summary>
        public T AddElement<T>(T element) where T : Element
        {
            element.Id = new ElementId(_nextId++);
            element.UniqueId = Guid.NewGuid().ToString() + "-" + element.Id.IntegerValue.ToString("x8");
            RecordChange(() => _elements.Remove(element.Id.IntegerValue));
            _elements[element.Id.IntegerValue] = element;
            return element;
        }

        /// <summary>Adds an element read from a model file under its saved id.</summary>
        internal T AddElement<T>(T element, ElementId id) where T : Element
        {
            AddElement(element);
            return Renumber(element, id);
        }

        internal T Renumber<T>(T element, ElementId id) where T : Element
        {
            _elements.Remove(element.Id.IntegerValue);
            element.Id = id;
            _elements[id.IntegerValue] = element;
            return element;
        }

        /// <summary>New elements get ids from this one on, so they cannot take a saved id.</summary>
        internal void ReserveIds(int firstFree) => _nextId = Math.Max(_nextId, firstFree);

        public void Save() => ModelFile.Save(this, PathName);

        public void SaveAs(string filepath)
        {
            PathName = filepath;
            Save();
        }

        public ICollection<ElementId> Delete(ElementId elementId) => Delete(new[] { elementId });

        /// <summary>
        /// Only the listed elements are removed and returned here; Revit also deletes the elements
        /// that depend on them and returns those ids too.
        /// </summary>
        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            var deleted = new List<ElementId>();
            foreach (var id in elementIds)
            {
                var element = GetElement(id);
                if (element == null)
                {
                    throw new ArgumentException("The element does not exist in the document.");
                }

                RecordChange(() => _elements[id.IntegerValue] = element);
                _elements.Remove(id.IntegerValue);
                deleted.Add(id);
            }

            return deleted;
        }

        /// <summary>
        /// Does nothing here; Revit regenerates the model so that geometry and parameters reflect
        /// the changes made so far.
        /// </summary>
        public void Regenerate()
        {
        }

        internal void RecordChange(Action undo)
        {
            if (ActiveTransaction == null)
            {
                throw new Exceptions.ModificationOutsideTransactionException("Modifying the document outside a transaction.");
            }

            ActiveTransaction.Record(undo);
        }
    }

    public enum TransactionStatus
    {
        Uninitialized,
        Started,
        RolledBack,
        Committed,
    }

    public class Transaction : IDisposable
    {
        private readonly Document _document;
        private readonly Stack<Action> _undo = new Stack<Action>();

        public Transaction(Document document) : this(document, "Transaction") { }

        public Transaction(Document document, string name)
        {
            _document = document;
            Name = name;
        }

        public string Name { get; set; }
        public TransactionStatus Status { get; private set; }

        public TransactionStatus Start() => Start(Name);

        /// <summary>
        /// An empty or null name is accepted here; Revit requires a transaction to have a name.
        /// </summary>
        public TransactionStatus Start(string name)
        {
            if (_document.ActiveTransaction != null)
            {
                throw new Exceptions.InvalidOperationException("A transaction is already open in this document.");
            }

            Name = name;
            _document.ActiveTransaction = this;
            return Status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            End();
            return Status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            while (_undo.Count > 0)
            {
                _undo.Pop()();
            }

            End();
            return Status = TransactionStatus.RolledBack;
        }

        public bool HasStarted() => Status == TransactionStatus.Started;
        public bool HasEnded() => Status == TransactionStatus.Committed || Status == TransactionStatus.RolledBack;

        internal void Record(Action undo) => _undo.Push(undo);

        private void End()
        {
            if (Status != TransactionStatus.Started)
            {
                throw new Exceptions.InvalidOperationException("The transaction has not been started.");
            }

            _undo.Clear();
            _document.ActiveTransaction = null;
        }

        public void Dispose()
        {
            if (Status == TransactionStatus.Started)
            {
                RollBack();
            }
        }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        /// <summary>
        /// Any chain of filters, or none, can be enumerated here; Revit throws when a collector
        /// with no filter applied is iterated or converted.
        /// </summary>
        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        /// <summary>
        /// Every type is accepted here; Revit refuses some classes, such as Room, in OfClass.
        /// </summary>
        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            _elements = _elements.Where(e => e.Category != null && e.Category.Id.IntegerValue == (int)category);
            return this;
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            _elements = _elements.Where(e => !(e is ElementType));
            return this;
        }

        public FilteredElementCollector WhereElementIsElementType()
        {
            _elements = _elements.Where(e => e is ElementType);
            return this;
        }

        public IList<Element> ToElements() => _elements.ToList();
        public ICollection<ElementId> ToElementIds() => _elements.Select(e => e.Id).ToList();
        public Element FirstElement() => _elements.FirstOrDefault();
        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
