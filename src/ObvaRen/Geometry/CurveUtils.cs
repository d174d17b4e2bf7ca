using Autodesk.Revit.DB;

namespace ObvaRen.Geometry
{
    public static class CurveUtils
    {
        /// <summary>
        /// End point 0 (start) or 1 (end) of the curve; throws for an unbound curve.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
