/*
 * Builds an oriented box around a Revit framing instance from its location curve, face offsets and
 * height, then tests lines against it or draws it. The box is computed once in the constructor and
 * cached; GetBox, IsIntersecting and Draw all use that cached value. Any failure is swallowed, so
 * a failed build leaves the box null, IsIntersecting then returns false and Draw does nothing.
 */
using Autodesk.Revit.DB;
using ObvaRen.Geometry;
using ObvaRen.Revit.Extentions.Calculate.Intersections;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Bounding
{
  public class OrientedBoundingBoxFromElement
  {
    OrientedXYZBox _box;
    public FamilyInstance Element;
    public OrientedBoundingBoxFromElement(FamilyInstance element, bool isNotVerticalElement = false)
    {
      Element = element;
      _box = CalculateBox(element, isNotVerticalElement);
    }
    public OrientedXYZBox GetBox()
    {
      return _box;
    }
    
    public OrientedXYZBox CalculateBox(FamilyInstance element, bool isNotVerticalElement = false)
    {
      OrientedXYZBox box = null;
      try
      {
        XYZ startHost = CurveUtils.GetEndPoint(LocationUtils.GetLocationCurveCurve(element), 0);
        XYZ endHost = CurveUtils.GetEndPoint(LocationUtils.GetLocationCurveCurve(element), 1);
        double offsetLeft, offsetRight;
        BeamOpenClosedFaceUtils.GetFaseSideOffset(element, out offsetLeft, out offsetRight);
        double h = FramingBeamUtils.GetH(element);
        XYZ vector = LocationUtils.GetVectorOfElementLocationLine(element);
        // Perpendicular to both the location direction and the facing orientation, giving the
        // box's second axis.
        XYZ perpendicularVector = vector.CrossProduct(element.FacingOrientation);

        // Start corners are offset along the facing orientation by the left and right offsets. End
        // corners sit half the height either side along the perpendicular, e.g. h = 0.5 gives
        // ±0.25.
        box = new OrientedXYZBox(
            startHost + element.FacingOrientation * offsetLeft,
            startHost + element.FacingOrientation.Negate() * offsetRight,
            endHost + perpendicularVector * h / 2,
            endHost + perpendicularVector.Negate() * h / 2,
            element.FacingOrientation,
            perpendicularVector, isNotVerticalElement);
      }
      catch
      {
        // ignored
      }
      return box;
    }

    public bool IsIntersecting(Line line, FamilySymbol fs, XYZ desiredFacingOrienatation, bool includeIntersectionsOnEdge = true)
    {
      try
      {
        // Derives four lines from the candidate line and symbol, oriented by the desired facing,
        // to test alongside the line itself.
        OrientedXyzBoxUtils.GetBeamLines(line, fs, desiredFacingOrienatation, out Line lineTop, out Line lineBottom, out Line lineLeft, out Line lineRight);
        return OrientedXyzBoxUtils.IsIntersectingBox(_box, line, lineTop, lineBottom, lineLeft, lineRight, includeIntersectionsOnEdge);
      }
      catch
      {
        // ignored
      }
      return false;
    }

    public void Draw(Document doc)
    {
      try
      {
        _box.DrawBox(doc);
      }
      catch
      {
        // ignored
      }
    }

  }
}
