using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ObvaRen.RoofSplit.SplitManager
{
    /// <summary>
    /// One planar, upward face of a roof, with positions measured on it along a spacing axis: a
    /// layout line stands at one position and runs across the axis.
    /// </summary>
    public class RoofSide
    {
        public const double Tolerance = 1e-6;

        private RoofSide(RoofBase roof, PlanarFace face, string key)
        {
            Roof = roof;
            Key = key;
            Normal = face.FaceNormal;
            var contour = XYZ.BasisZ.CrossProduct(Normal);
            Contour = contour.IsZeroLength() ? XYZ.BasisX : contour.Normalize();
            UpSlope = Normal.CrossProduct(Contour);
            Outline = face.GetEdgesAsCurveLoops()[0].Select(c => c.GetEndPoint(0)).ToList();
        }

        public RoofBase Roof { get; }

        /// <summary>
        /// The stable representation of the face's reference.
        /// </summary>
        public string Key { get; }

        public XYZ Normal { get; }

        /// <summary>
        /// Horizontal direction in the side.
        /// </summary>
        public XYZ Contour { get; }

        public XYZ UpSlope { get; }

        public IList<XYZ> Outline { get; }

        public static IList<RoofSide> GetSides(RoofBase roof)
        {
            return HostObjectUtils.GetTopFaces(roof).Select(r => FromReference(roof, r)).Where(s => s != null).ToList();
        }

        /// <summary>
        /// The side the face reference names, or null when it is no planar, non-vertical top face.
        /// </summary>
        public static RoofSide FromReference(RoofBase roof, Reference reference)
        {
            var face = roof.GetGeometryObjectFromReference(reference) as PlanarFace;
            return face == null || face.FaceNormal.Z < Tolerance
                ? null
                : new RoofSide(roof, face, reference.ConvertToStableRepresentation(roof.Document));
        }

        /// <summary>
        /// The spacing axis of lines that run in the line's direction.
        /// </summary>
        public XYZ AxisOf(Line line)
        {
            var axis = Normal.CrossProduct(line.Direction).Normalize();
            var sense = Math.Abs(axis.DotProduct(Contour)) > Tolerance ? axis.DotProduct(Contour) : axis.DotProduct(UpSlope);
            return sense < 0 ? axis.Negate() : axis;
        }

        public double Position(XYZ point, XYZ axis)
        {
            return (point - Outline[0]).DotProduct(axis);
        }

        public double Position(Curve line, XYZ axis)
        {
            return Position(line.Evaluate(0.5, true), axis);
        }

        public double Min(XYZ axis)
        {
            return Outline.Min(p => Position(p, axis));
        }

        public double Max(XYZ axis)
        {
            return Outline.Max(p => Position(p, axis));
        }

        /// <summary>
        /// The parts of the side that a line at the position covers.
        /// </summary>
        public IList<Line> LinesAt(XYZ axis, double position)
        {
            var along = Normal.CrossProduct(axis);
            var crossings = new List<double>();
            for (var i = 0; i < Outline.Count; i++)
            {
                XYZ p = Outline[i], q = Outline[(i + 1) % Outline.Count];
                double a1 = Position(p, axis), a2 = Position(q, axis);
                if ((a1 < position) != (a2 < position))
                {
                    crossings.Add((p + (q - p) * ((position - a1) / (a2 - a1)) - Outline[0]).DotProduct(along));
                }
            }

            crossings.Sort();
            var lines = new List<Line>();
            for (var i = 0; i + 1 < crossings.Count; i += 2)
            {
                if (crossings[i + 1] - crossings[i] > Tolerance)
                {
                    lines.Add(Line.CreateBound(
                        Outline[0] + axis * position + along * crossings[i],
                        Outline[0] + axis * position + along * crossings[i + 1]));
                }
            }

            return lines;
        }

        /// <summary>
        /// The part of the side between two positions.
        /// </summary>
        public IList<XYZ> Clip(XYZ axis, double from, double to)
        {
            return ClipBelow(ClipBelow(Outline, axis, to), axis.Negate(), -from);
        }

        private IList<XYZ> ClipBelow(IList<XYZ> polygon, XYZ axis, double limit)
        {
            var clipped = new List<XYZ>();
            for (var i = 0; i < polygon.Count; i++)
            {
                XYZ p = polygon[i], q = polygon[(i + 1) % polygon.Count];
                double a1 = Position(p, axis) - limit, a2 = Position(q, axis) - limit;
                if (a1 <= 0)
                {
                    clipped.Add(p);
                }

                if ((a1 < 0 && a2 > 0) || (a1 > 0 && a2 < 0))
                {
                    clipped.Add(p + (q - p) * (a1 / (a1 - a2)));
                }
            }

            return clipped;
        }
    }
}
