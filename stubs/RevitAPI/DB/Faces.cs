// Stand-in for the Revit API (faces, references and geometry of Autodesk.Revit.DB): a CAD host,
// not rebuilt. A face is a planar polygon; a reference names an element, one of its faces and
// the point picked on it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Revit's enum has more members, among them REFERENCE_TYPE_LINEAR for edges, but this stub has
    /// only these two.
    /// </summary>
    public enum ElementReferenceType
    {
        REFERENCE_TYPE_NONE,
        REFERENCE_TYPE_SURFACE,
    }

    public class Reference
    {
        public Reference(Element element)
        {
            ElementId = element.Id;
            UniqueId = element.UniqueId;
            FaceIndex = -1;
        }

        internal Reference(Element element, int faceIndex, XYZ globalPoint) : this(element)
        {
            FaceIndex = faceIndex;
            GlobalPoint = globalPoint;
        }

        /// <summary>A reference to a face or edge of the element (stand-in only).</summary>
        public Reference(Element element, GeometryObject geometryObject) : this(element)
        {
            GeometryObject = geometryObject;
        }

        public ElementId ElementId { get; }
        public XYZ GlobalPoint { get; }
        internal int FaceIndex { get; }
        internal GeometryObject GeometryObject { get; }
        private string UniqueId { get; }

        /// <summary>
        /// A reference built from a GeometryObject keeps FaceIndex at -1, so it reports
        /// REFERENCE_TYPE_NONE here even for an edge, where Revit reports REFERENCE_TYPE_LINEAR.
        /// </summary>
        public ElementReferenceType ElementReferenceType =>
            FaceIndex < 0 ? ElementReferenceType.REFERENCE_TYPE_NONE : ElementReferenceType.REFERENCE_TYPE_SURFACE;

        public string ConvertToStableRepresentation(Document document) =>
            FaceIndex < 0 ? UniqueId : UniqueId + ":" + FaceIndex + ":SURFACE";
    }

    public abstract class Face : GeometryObject
    {
        public Reference Reference { get; internal set; }
        public abstract double Area { get; }
        public abstract IList<CurveLoop> GetEdgesAsCurveLoops();
    }

    /// <summary>A planar face: one closed polygon, or only its plane.</summary>
    public class PlanarFace : Face
    {
        private readonly List<XYZ> _points = new List<XYZ>();

        /// <summary>A planar face of the given normal through the given point, with no outline (stand-in only).</summary>
        public PlanarFace(XYZ faceNormal, XYZ origin)
        {
            FaceNormal = faceNormal.Normalize();
            Origin = origin;
        }

        public PlanarFace(IEnumerable<XYZ> points)
        {
            _points = points.ToList();
            var normal = XYZ.Zero;
            for (var i = 0; i < _points.Count; i++)
            {
                normal = normal + _points[i].CrossProduct(_points[(i + 1) % _points.Count]);
            }

            FaceNormal = normal.Normalize();
            Origin = _points[0];
            XVector = (_points[1] - _points[0]).Normalize();
            YVector = FaceNormal.CrossProduct(XVector);
            Area = normal.GetLength() / 2;
        }

        public XYZ FaceNormal { get; }
        public XYZ Origin { get; }
        public XYZ XVector { get; }
        public XYZ YVector { get; }
        public override double Area { get; }

        private bool IsOutlined => _points.Count > 2;

        public override IList<CurveLoop> GetEdgesAsCurveLoops()
        {
            if (!IsOutlined)
            {
                return new List<CurveLoop>();
            }

            var loop = new CurveLoop();
            for (var i = 0; i < _points.Count; i++)
            {
                loop.Append(Line.CreateBound(_points[i], _points[(i + 1) % _points.Count]));
            }

            return new List<CurveLoop> { loop };
        }

        /// <summary>True when the point lies on the face: in its plane and inside its polygon.</summary>
        internal bool Contains(XYZ point)
        {
            if (!IsOutlined || System.Math.Abs((point - Origin).DotProduct(FaceNormal)) > 1e-6)
            {
                return false;
            }

            var inside = false;
            for (int i = 0, j = _points.Count - 1; i < _points.Count; j = i++)
            {
                double xi = (_points[i] - Origin).DotProduct(XVector), yi = (_points[i] - Origin).DotProduct(YVector);
                double xj = (_points[j] - Origin).DotProduct(XVector), yj = (_points[j] - Origin).DotProduct(YVector);
                double x = (point - Origin).DotProduct(XVector), y = (point - Origin).DotProduct(YVector);
                if ((yi > y) != (yj > y) && x < (xj - xi) * (y - yi) / (yj - yi) + xi)
                {
                    inside = !inside;
                }
            }

            return inside;
        }
    }

    public class CurveLoop : IEnumerable<Curve>
    {
        private readonly List<Curve> _curves = new List<Curve>();

        /// <summary>
        /// Curves are added with no check that each one starts where the last one ends, while
        /// Revit's CurveLoop.Append throws when the curve is not contiguous with the loop.
        /// </summary>
        public void Append(Curve curve) => _curves.Add(curve);
        public IEnumerator<Curve> GetEnumerator() => _curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Options
    {
        public bool ComputeReferences { get; set; }
    }

    public class Solid : GeometryObject
    {
        internal Solid(IEnumerable<Face> faces)
        {
            Faces = faces.ToList();
        }

        /// <summary>
        /// Revit's Solid.Faces is a FaceArray, not an IList.
        /// </summary>
        public IList<Face> Faces { get; }
    }

    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> _objects;

        internal GeometryElement(IEnumerable<GeometryObject> objects)
        {
            _objects = objects.ToList();
        }

        public IEnumerator<GeometryObject> GetEnumerator() => _objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
