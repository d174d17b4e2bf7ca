// Stand-in for the Revit API (Autodesk.Revit.DB.Element and its kin): a CAD host, not rebuilt.
// An element keeps its changeable state in one table, so the document's transaction can undo
// every change by putting the old values back.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public class Element
    {
        private readonly Dictionary<string, object> _state = new Dictionary<string, object>();

        public Element(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
        public ElementId Id { get; internal set; }
        public string UniqueId { get; internal set; }
        public bool IsValidObject => Document.GetElement(Id) == this;

        public virtual string Name
        {
            get => GetState<string>("Name") ?? string.Empty;
            set => SetState("Name", value);
        }

        public Category Category
        {
            get => GetState<Category>("Category");
            set => SetState("Category", value);
        }

        /// <summary>A LocationCurve or LocationPoint over the element's own state, or null.</summary>
        public Location Location =>
            _state.ContainsKey(LocationCurve.Key) ? new LocationCurve(this)
            : _state.ContainsKey(LocationPoint.Key) ? (Location)new LocationPoint(this) : null;

        public ElementId GetTypeId() => GetState<ElementId>("TypeId") ?? ElementId.InvalidElementId;
        public void ChangeTypeId(ElementId typeId) => SetState("TypeId", typeId);

        /// <summary>
        /// Here and in get_Parameter, only parameters added with AddParameter exist, so most
        /// built-in parameters read as null; in Revit, elements carry their built-in parameters.
        /// </summary>
        public Parameter LookupParameter(string name)
        {
            var parameter = new Parameter(this, name);
            return _state.ContainsKey(parameter.Key) ? parameter : null;
        }

        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            var parameter = new Parameter(this, parameterId.ToString());
            return _state.ContainsKey(parameter.Key) ? parameter : null;
        }

        /// <summary>Adds a parameter to the element, as a shared parameter binding would.</summary>
        public Parameter AddParameter(string name, StorageType storageType, object value)
        {
            var parameter = new Parameter(this, name);
            SetState(parameter.Key, new ParameterValue(storageType, value));
            return parameter;
        }

        public IEnumerable<Parameter> Parameters => _state.Keys.Where(k => k.StartsWith(Parameter.Prefix)).Select(k => new Parameter(this, k.Substring(Parameter.Prefix.Length)));

        /// <summary>
        /// Neither here nor in SetEntity is the schema's access level checked; Revit refuses to
        /// read or write an entity whose Vendor or Application level excludes the calling add-in.
        /// </summary>
        public Entity GetEntity(Schema schema)
        {
            var stored = GetState<Entity>("Entity:" + schema.GUID);
            return stored == null ? new Entity() : stored.Copy();
        }

        public void SetEntity(Entity entity) => SetState("Entity:" + entity.Schema.GUID, entity.Copy());

        public bool DeleteEntity(Schema schema)
        {
            var had = GetState<Entity>("Entity:" + schema.GUID) != null;
            SetState("Entity:" + schema.GUID, null);
            return had;
        }

        public IList<Guid> GetEntitySchemaGuids() =>
            _state.Where(p => p.Key.StartsWith("Entity:") && p.Value != null).Select(p => ((Entity)p.Value).Schema.GUID).ToList();

        public T GetState<T>(string key) => _state.TryGetValue(key, out var value) && value is T typed ? typed : default;

        /// <summary>Changes one value of the element; the open transaction records the old one.</summary>
        public void SetState(string key, object value)
        {
            var had = _state.TryGetValue(key, out var old);
            Document.RecordChange(() =>
            {
                if (had)
                {
                    _state[key] = old;
                }
                else
                {
                    _state.Remove(key);
                }
            });
            _state[key] = value;
        }

        public override string ToString() => $"{GetType().Name} {Id} {Name}";

        public ElementId LevelId => GetState<ElementId>("LevelId") ?? ElementId.InvalidElementId;

        /// <summary>The face or edge of this element that the reference points at.</summary>
        public GeometryObject GetGeometryObjectFromReference(Reference reference) =>
            reference.ElementId != Id ? null
            : reference.GeometryObject ?? (reference.FaceIndex >= 0 && this is RoofBase roof && reference.FaceIndex < roof.FacePolygons.Count ? roof.GetFaces()[reference.FaceIndex] : null);

        /// <summary>
        /// Elements other than roofs yield empty geometry here; in Revit, walls, floors and other
        /// model elements return their solids.
        /// </summary>
        public GeometryElement get_Geometry(Options options) =>
            new GeometryElement(this is RoofBase roof ? new GeometryObject[] { new Solid(roof.GetFaces()) } : new GeometryObject[0]);
    }

    public class ElementType : Element
    {
        public ElementType(Document document) : base(document) { }

        /// <summary>
        /// Settable here; in Revit, ElementType.FamilyName is read-only.
        /// </summary>
        public string FamilyName
        {
            get => GetState<string>("FamilyName") ?? string.Empty;
            set => SetState("FamilyName", value);
        }
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Document document) : base(document) { }
    }

    public class FamilyInstance : Element
    {
        public FamilyInstance(Document document) : base(document) { }

        public FamilySymbol Symbol => Document.GetElement(GetTypeId()) as FamilySymbol;

        public Mechanical.Space Space
        {
            get => Document.GetElement(GetState<ElementId>("Space") ?? ElementId.InvalidElementId) as Mechanical.Space;
            set => SetState("Space", value?.Id);
        }

        /// <summary>
        /// Host, Space and both orientations can be set here; in Revit they are read-only and
        /// follow from how the instance is placed or flipped.
        /// </summary>
        public Element Host
        {
            get => Document.GetElement(GetState<ElementId>("Host") ?? ElementId.InvalidElementId);
            set => SetState("Host", value?.Id);
        }

        public XYZ FacingOrientation
        {
            get => GetState<XYZ>("FacingOrientation") ?? XYZ.BasisY;
            set => SetState("FacingOrientation", value);
        }

        public XYZ HandOrientation
        {
            get => GetState<XYZ>("HandOrientation") ?? XYZ.BasisX;
            set => SetState("HandOrientation", value);
        }

        /// <summary>From the family's coordinates to the model's: hand, facing and their cross product, at the location.</summary>
        public Transform GetTotalTransform()
        {
            var transform = Transform.Identity;
            transform.BasisX = HandOrientation;
            transform.BasisY = FacingOrientation;
            transform.BasisZ = HandOrientation.CrossProduct(FacingOrientation);
            transform.Origin = (Location as LocationPoint)?.Point ?? ((Location as LocationCurve)?.Curve.GetEndPoint(0) ?? XYZ.Zero);
            return transform;
        }
    }

    public abstract class Location
    {
        protected Location(Element owner)
        {
            Owner = owner;
        }

        protected Element Owner { get; }

        public abstract bool Move(XYZ translation);
    }

    public class LocationPoint : Location
    {
        internal const string Key = "Location.Point";

        public LocationPoint(Element owner) : base(owner) { }

        public XYZ Point
        {
            get => Owner.GetState<XYZ>(Key);
            set => Owner.SetState(Key, value);
        }

        public override bool Move(XYZ translation)
        {
            Point = Point + translation;
            return true;
        }
    }

    public class LocationCurve : Location
    {
        internal const string Key = "Location.Curve";

        public LocationCurve(Element owner) : base(owner) { }

        public Curve Curve
        {
            get => Owner.GetState<Curve>(Key);
            set => Owner.SetState(Key, value);
        }

        public override bool Move(XYZ translation)
        {
            Curve = Curve.CreateTransformed(Transform.CreateTranslation(translation));
            return true;
        }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : SpatialElement
    {
        public Space(Document document) : base(document) { }
    }
}

namespace Autodesk.Revit.DB
{
    public class SpatialElement : Element
    {
        public SpatialElement(Document document) : base(document) { }

        public string Number
        {
            get => GetState<string>("Number") ?? string.Empty;
            set => SetState("Number", value);
        }
    }
}
