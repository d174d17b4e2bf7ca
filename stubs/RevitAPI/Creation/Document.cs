// Stand-in for the Revit API (Autodesk.Revit.Creation.Document): a CAD host, not rebuilt. It adds
// new elements to the DB document.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public class Document
    {
        private readonly DB.Document _document;

        internal Document(DB.Document document)
        {
            _document = document;
        }

        /// <summary>A model line or curve in the sketch plane; throws when the curve is not in the plane.</summary>
        public ModelCurve NewModelCurve(Curve curve, SketchPlane sketchPlane)
        {
            var plane = sketchPlane.GetPlane();
            if (Math.Abs(plane.SignedDistanceTo(curve.GetEndPoint(0))) > 1e-9 || Math.Abs(plane.SignedDistanceTo(curve.GetEndPoint(1))) > 1e-9)
            {
                throw new Exceptions.ArgumentException("The curve is not in the sketch plane.");
            }

            var modelCurve = _document.AddElement(curve is Line ? new ModelLine(_document) : new ModelCurve(_document));
            modelCurve.Category = _document.Settings.Categories.get_Item(BuiltInCategory.OST_Lines);
            modelCurve.SetState("SketchPlane", sketchPlane.Id);
            new LocationCurve(modelCurve).Curve = curve;
            return modelCurve;
        }
    }
}
