// Stand-in for the Revit API (levels, host objects and roofs of Autodesk.Revit.DB): a CAD host,
// not rebuilt. A roof's faces come from the model file as polygons; the stand-in does not
// compute roofs from footprints, so a roof made from a footprint keeps its footprint and slopes
// and has no faces.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        public Level(Document document) : base(document) { }

        public double Elevation
        {
            get => GetState<double>("Elevation");
            set => SetState("Elevation", value);
        }
    }

    public class HostObject : Element
    {
        public HostObject(Document document) : base(document) { }
    }

    public class HostObjAttributes : ElementType
    {
        public HostObjAttributes(Document document) : base(document) { }

        /// <summary>The type's layers; null for a type without layers, such as a curtain wall.</summary>
        public CompoundStructure GetCompoundStructure() => GetState<CompoundStructure>("CompoundStructure");

        public void SetCompoundStructure(CompoundStructure structure) => SetState("CompoundStructure", structure);
    }

    public class RoofType : HostObjAttributes
    {
        public RoofType(Document document) : base(document) { }
    }

    public class RoofBase : HostObject
    {
        public RoofBase(Document document) : base(document) { }

        public RoofType RoofType => Document.GetElement(GetTypeId()) as RoofType;

        /// <summary>The roof's faces as polygons, as the model file gives them.</summary>
        public IList<IList<XYZ>> FacePolygons
        {
            get => GetState<IList<IList<XYZ>>>("Faces") ?? new List<IList<XYZ>>();
            set => SetState("Faces", value);
        }

        internal IList<PlanarFace> GetFaces() =>
            FacePolygons.Select((polygon, i) => new PlanarFace(polygon) { Reference = new Reference(this, i, null) }).ToList();
    }

    public class FootPrintRoof : RoofBase
    {
        public FootPrintRoof(Document document) : base(document) { }

        internal IList<Curve> Footprint
        {
            get => GetState<IList<Curve>>("Footprint") ?? new List<Curve>();
            set => SetState("Footprint", value);
        }

        public ModelCurveArrArray GetProfiles()
        {
            var profile = new ModelCurveArray();
            for (var i = 0; i < Footprint.Count; i++)
            {
                profile.Append(new ModelCurve(Document, Footprint[i], i));
            }

            var profiles = new ModelCurveArrArray();
            profiles.Append(profile);
            return profiles;
        }

        public bool get_DefinesSlope(ModelCurve curve) => GetState<bool>("DefinesSlope:" + curve.SketchIndex);
        public void set_DefinesSlope(ModelCurve curve, bool value) => SetState("DefinesSlope:" + curve.SketchIndex, value);

        /// <summary>The slope of the edge, as rise over run.</summary>
        public double get_SlopeAngle(ModelCurve curve) => GetState<double>("SlopeAngle:" + curve.SketchIndex);
        public void set_SlopeAngle(ModelCurve curve, double value) => SetState("SlopeAngle:" + curve.SketchIndex, value);
    }

    public static class HostObjectUtils
    {
        /// <summary>References to the faces of the roof that look upward.</summary>
        public static IList<Reference> GetTopFaces(HostObject hostObject) =>
            (hostObject as RoofBase)?.GetFaces().Where(f => f.FaceNormal.Z > 1e-9).Select(f => f.Reference).ToList()
            ?? new List<Reference>();
    }

    public class CurveArray : IEnumerable<Curve>
    {
        private readonly List<Curve> _curves = new List<Curve>();

        public int Size => _curves.Count;
        public void Append(Curve curve) => _curves.Add(curve);
        public IEnumerator<Curve> GetEnumerator() => _curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ModelCurveArray : IEnumerable<ModelCurve>
    {
        private readonly List<ModelCurve> _curves = new List<ModelCurve>();

        public int Size => _curves.Count;
        public ModelCurve get_Item(int index) => _curves[index];
        public void Append(ModelCurve curve) => _curves.Add(curve);
        public IEnumerator<ModelCurve> GetEnumerator() => _curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ModelCurveArrArray : IEnumerable<ModelCurveArray>
    {
        private readonly List<ModelCurveArray> _arrays = new List<ModelCurveArray>();

        public int Size => _arrays.Count;
        public ModelCurveArray get_Item(int index) => _arrays[index];
        public void Append(ModelCurveArray array) => _arrays.Add(array);
        public IEnumerator<ModelCurveArray> GetEnumerator() => _arrays.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
