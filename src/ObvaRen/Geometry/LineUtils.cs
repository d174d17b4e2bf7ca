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

        /// <summary>
        /// The line moved out by startDelta beyond its start and by endDelta beyond its end;
        /// negative values shorten it.
        /// </summary>
        public static Line LengthenLine(this Line line, double startDelta, double endDelta)
        {
            var start = CurveUtils.GetEndPoint(line, 0);
            var end = CurveUtils.GetEndPoint(line, 1);
            var direction = (end - start).Normalize();
            return Line.CreateBound(start - direction * startDelta, end + direction * endDelta);
        }
    }
}
