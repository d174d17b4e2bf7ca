using Autodesk.Revit.DB;

namespace ObvaRen.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// True when both lines have the same end points in the same order, as LineComparer's hash
        /// reads them.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            return CurveUtils.GetEndPoint(line1, 0).ToString() == CurveUtils.GetEndPoint(line2, 0).ToString()
                && CurveUtils.GetEndPoint(line1, 1).ToString() == CurveUtils.GetEndPoint(line2, 1).ToString();
        }
    }
}
