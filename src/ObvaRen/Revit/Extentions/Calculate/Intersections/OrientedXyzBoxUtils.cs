using System;
using System.Linq;
using Autodesk.Revit.DB;
using ObvaRen.Geometry;

namespace ObvaRen.Revit.Extentions.Calculate.Intersections
{
    public static class OrientedXyzBoxUtils
    {
        private const double Tolerance = 1e-9;

        /// <summary>
        /// The lines along the middle of the four sides of a beam of the type on the axis: left and
        /// right lie half the type's width "b" along and against the facing, top and bottom half its
        /// height "h" along and against the axis crossed with the facing.
        /// </summary>
        public static void GetBeamLines(Line axis, FamilySymbol type, XYZ desiredFacing, out Line top, out Line bottom, out Line left, out Line right)
        {
            double width = type.LookupParameter("b").AsDouble();
            double height = type.LookupParameter("h").AsDouble();
            var facing = desiredFacing.Normalize();
            var up = axis.Direction.CrossProduct(facing).Normalize();
            top = Offset(axis, up * (height / 2));
            bottom = Offset(axis, up * (-height / 2));
            left = Offset(axis, facing * (width / 2));
            right = Offset(axis, facing * (-width / 2));
        }

        /// <summary>
        /// True when the axis or a side line passes through the box; a line that only touches the
        /// box counts only when includeIntersectionsOnEdge.
        /// </summary>
        public static bool IsIntersectingBox(OrientedXYZBox box, Line axis, Line top, Line bottom, Line left, Line right, bool includeIntersectionsOnEdge)
        {
            return new[] { axis, top, bottom, left, right }.Any(line => IsIntersecting(box, line, includeIntersectionsOnEdge));
        }

        private static Line Offset(Line line, XYZ vector)
        {
            return (Line)line.CreateTransformed(Transform.CreateTranslation(vector));
        }

        /// <summary>
        /// Clips the segment, in the box's own coordinates, to the box grown (on edge) or shrunk
        /// (not on edge) by the tolerance, one axis after the other.
        /// </summary>
        private static bool IsIntersecting(OrientedXYZBox box, Line line, bool includeIntersectionsOnEdge)
        {
            var inverse = box.Transform.Inverse;
            var start = inverse.OfPoint(line.GetEndPoint(0));
            var delta = inverse.OfPoint(line.GetEndPoint(1)) - start;
            double grow = includeIntersectionsOnEdge ? Tolerance : -Tolerance;
            double from = 0, to = 1;
            for (int i = 0; i < 3; i++)
            {
                double min = -grow, max = box.Size[i] + grow;
                if (Math.Abs(delta[i]) < Tolerance)
                {
                    if (start[i] < min || start[i] > max)
                    {
                        return false;
                    }

                    continue;
                }

                double t1 = (min - start[i]) / delta[i], t2 = (max - start[i]) / delta[i];
                from = Math.Max(from, Math.Min(t1, t2));
                to = Math.Min(to, Math.Max(t1, t2));
            }

            return includeIntersectionsOnEdge ? from <= to : from < to;
        }
    }
}
