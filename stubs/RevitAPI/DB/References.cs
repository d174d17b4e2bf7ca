// Stand-in for the Revit API (Autodesk.Revit.DB.Reference): a CAD host, not rebuilt. A reference
// points at an element and, for a face or edge pick, at that geometry object of it.
namespace Autodesk.Revit.DB
{
    public class Reference
    {
        public Reference(Element element) : this(element, null) { }

        /// <summary>A reference to a face or edge of the element (stand-in only).</summary>
        public Reference(Element element, GeometryObject geometryObject)
        {
            ElementId = element.Id;
            GeometryObject = geometryObject;
        }

        public ElementId ElementId { get; }
        internal GeometryObject GeometryObject { get; }
    }

    public abstract class Face : GeometryObject
    {
    }

    public class PlanarFace : Face
    {
        /// <summary>A planar face of the given normal through the given point (stand-in only).</summary>
        public PlanarFace(XYZ faceNormal, XYZ origin)
        {
            FaceNormal = faceNormal.Normalize();
            Origin = origin;
        }

        public XYZ FaceNormal { get; }
        public XYZ Origin { get; }
    }
}
