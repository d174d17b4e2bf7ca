// Stand-in for the Revit API (Autodesk.Revit.Creation.Document, reached as Document.Create): a CAD
// host, not rebuilt.
using System.Linq;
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

        public ModelCurve NewModelCurve(Curve curve, SketchPlane sketchPlane)
        {
            var plane = sketchPlane.GetPlane();
            if (System.Math.Abs(plane.SignedDistanceTo(curve.GetEndPoint(0))) > 1e-6 || System.Math.Abs(plane.SignedDistanceTo(curve.GetEndPoint(1))) > 1e-6)
            {
                throw new System.ArgumentException("The curve is not in the sketch plane.");
            }

            var modelCurve = _document.AddElement(curve is Line ? new ModelLine(_document) : new ModelCurve(_document));
            modelCurve.Category = _document.Settings.Categories.get_Item(BuiltInCategory.OST_Lines);
            modelCurve.SetState(LocationCurve.Key, curve);
            modelCurve.SketchPlane = sketchPlane;
            return modelCurve;
        }

        /// <summary>A roof on the footprint; no edge defines a slope until set_DefinesSlope.</summary>
        public FootPrintRoof NewFootPrintRoof(CurveArray footPrint, Level level, RoofType roofType, out ModelCurveArray footPrintToModelCurvesMapping)
        {
            // A null level or roof type is taken here without complaint; Revit throws for null
            // arguments, and also for a footprint that is not a closed loop.
            var roof = _document.AddElement(new FootPrintRoof(_document));
            roof.Category = _document.Settings.Categories.get_Item(BuiltInCategory.OST_Roofs);
            roof.ChangeTypeId(roofType?.Id ?? ElementId.InvalidElementId);
            roof.SetState("LevelId", level?.Id);
            roof.Footprint = footPrint.ToList();
            roof.AddParameter(BuiltInParameter.ROOF_LEVEL_OFFSET_PARAM.ToString(), StorageType.Double, 0.0);
            footPrintToModelCurvesMapping = roof.GetProfiles().get_Item(0);
            return roof;
        }
    }
}
