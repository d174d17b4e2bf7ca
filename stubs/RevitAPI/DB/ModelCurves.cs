// Stand-in for the Revit API (model curves and sketch planes of Autodesk.Revit.DB): a CAD host,
// not rebuilt.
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

        public Curve GeometryCurve => (this as ModelCurve)?.SketchCurve ?? (Location as LocationCurve)?.Curve;

        public SketchPlane SketchPlane
        {
            get => Document.GetElement(GetState<ElementId>("SketchPlane") ?? ElementId.InvalidElementId) as SketchPlane;
            set => SetState("SketchPlane", value?.Id);
        }

        /// <summary>The line style: a GraphicsStyle element.</summary>
        public Element LineStyle
        {
            get => Document.GetElement(GetState<ElementId>("LineStyle") ?? ElementId.InvalidElementId);
            set => SetState("LineStyle", value?.Id);
        }
    }

    public class ModelCurve : CurveElement
    {
        public ModelCurve(Document document) : base(document) { }

        /// <summary>A sketch line of a footprint: not an element of the document.</summary>
        internal ModelCurve(Document document, Curve curve, int sketchIndex) : base(document)
        {
            SketchCurve = curve;
            SketchIndex = sketchIndex;
        }

        internal Curve SketchCurve { get; }
        internal int SketchIndex { get; }
    }

    public class ModelLine : ModelCurve
    {
        public ModelLine(Document document) : base(document) { }
    }
}
