// Stand-in for the Revit API (Autodesk.Revit.DB.SketchPlane, CurveElement, ModelCurve, ModelLine):
// a CAD host, not rebuilt. A model curve keeps its curve as its location and lies in its sketch
// plane.
namespace Autodesk.Revit.DB
{
    public class SketchPlane : Element
    {
        public SketchPlane(Document document) : base(document) { }

        public static SketchPlane Create(Document document, Plane plane)
        {
            var sketchPlane = document.AddElement(new SketchPlane(document));
            sketchPlane.SetState("Plane", plane);
            return sketchPlane;
        }

        public Plane GetPlane() => GetState<Plane>("Plane");
    }

    public class CurveElement : Element
    {
        public CurveElement(Document document) : base(document) { }

        public Curve GeometryCurve => (Location as LocationCurve)?.Curve;

        public SketchPlane SketchPlane => Document.GetElement(GetState<ElementId>("SketchPlane") ?? ElementId.InvalidElementId) as SketchPlane;
    }

    public class ModelCurve : CurveElement
    {
        public ModelCurve(Document document) : base(document) { }
    }

    public class ModelLine : ModelCurve
    {
        public ModelLine(Document document) : base(document) { }
    }
}
