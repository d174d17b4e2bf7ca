// Stand-in for the Revit API (Autodesk.Revit.DB geometry): a CAD host, not rebuilt. XYZ, Line,
// Transform and Plane do real vector math; lengths are in feet, as in Revit.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ() : this(0, 0, 0) { }

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static XYZ Zero => new XYZ(0, 0, 0);
        public static XYZ BasisX => new XYZ(1, 0, 0);
        public static XYZ BasisY => new XYZ(0, 1, 0);
        public static XYZ BasisZ => new XYZ(0, 0, 1);

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        /// <summary>
        /// Any index other than 0 or 1 gives Z here, while Revit's indexer throws for an index
        /// outside 0 to 2.
        /// </summary>
        public double this[int index] => index == 0 ? X : index == 1 ? Y : Z;

        public XYZ Add(XYZ source) => new XYZ(X + source.X, Y + source.Y, Z + source.Z);
        public XYZ Subtract(XYZ source) => new XYZ(X - source.X, Y - source.Y, Z - source.Z);
        public XYZ Multiply(double value) => new XYZ(X * value, Y * value, Z * value);
        public XYZ Divide(double value) => new XYZ(X / value, Y / value, Z / value);
        public XYZ Negate() => new XYZ(-X, -Y, -Z);
        public double DotProduct(XYZ source) => X * source.X + Y * source.Y + Z * source.Z;

        public XYZ CrossProduct(XYZ source) =>
            new XYZ(Y * source.Z - Z * source.Y, Z * source.X - X * source.Z, X * source.Y - Y * source.X);

        public double GetLength() => Math.Sqrt(DotProduct(this));
        public double DistanceTo(XYZ source) => Subtract(source).GetLength();
        public bool IsZeroLength() => GetLength() < 1e-9;
        public bool IsUnitLength() => Math.Abs(GetLength() - 1) < 1e-9;

        public XYZ Normalize()
        {
            var length = GetLength();
            return length < 1e-9 ? Zero : Divide(length);
        }

        public bool IsAlmostEqualTo(XYZ source) => IsAlmostEqualTo(source, 1e-9);
        public bool IsAlmostEqualTo(XYZ source, double tolerance) => DistanceTo(source) <= tolerance;

        public double AngleTo(XYZ source)
        {
            var cos = DotProduct(source) / (GetLength() * source.GetLength());
            return Math.Acos(Math.Max(-1, Math.Min(1, cos)));
        }

        public static XYZ operator +(XYZ left, XYZ right) => left.Add(right);
        public static XYZ operator -(XYZ left, XYZ right) => left.Subtract(right);
        public static XYZ operator -(XYZ source) => source.Negate();
        public static XYZ operator *(XYZ left, double value) => left.Multiply(value);
        public static XYZ operator *(double value, XYZ right) => right.Multiply(value);
        public static XYZ operator /(XYZ left, double value) => left.Divide(value);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000}, {2:0.000000000})", X, Y, Z);
    }

    public abstract class GeometryObject
    {
    }

    public abstract class Curve : GeometryObject
    {
        public abstract bool IsBound { get; }
        public abstract double Length { get; }
        public abstract XYZ GetEndPoint(int index);
        public abstract XYZ Evaluate(double parameter, bool normalized);
        public abstract Curve CreateTransformed(Transform transform);
    }

    public class Line : Curve
    {
        private readonly XYZ _origin;
        private readonly XYZ _direction;
        private readonly double _length;
        private readonly bool _isBound;

        private Line(XYZ origin, XYZ direction, double length, bool isBound)
        {
            _origin = origin;
            _direction = direction;
            _length = length;
            _isBound = isBound;
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            var length = endpoint1.DistanceTo(endpoint2);
            // Revit rejects any line shorter than the application's short-curve tolerance, but
            // this stub accepts any line of at least 1e-9 feet.
            if (length < 1e-9)
            {
                throw new Exceptions.ArgumentsInconsistentException("The end points are too close.");
            }

            return new Line(endpoint1, (endpoint2 - endpoint1).Normalize(), length, true);
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction) => new Line(origin, direction.Normalize(), double.PositiveInfinity, false);

        public XYZ Origin => _origin;
        public XYZ Direction => _direction;
        public override bool IsBound => _isBound;
        public override double Length => _length;

        public override XYZ GetEndPoint(int index)
        {
            if (!_isBound)
            {
                throw new Exceptions.InvalidOperationException("The line is unbound.");
            }

            // Any index other than 0 gives the second end point here, while Revit throws for an
            // index other than 0 or 1.
            return index == 0 ? _origin : _origin + _direction * _length;
        }

        public override XYZ Evaluate(double parameter, bool normalized) =>
            _origin + _direction * (normalized ? parameter * _length : parameter);

        /// <summary>The nearest point of the line to the given point.</summary>
        public XYZ Project(XYZ point)
        {
            // Revit's Curve.Project returns an IntersectionResult, not a point, and this stub
            // gives the point alone, clamped to the ends only for a bound line.
            var t = (point - _origin).DotProduct(_direction);
            if (_isBound)
            {
                t = Math.Max(0, Math.Min(_length, t));
            }

            return _origin + _direction * t;
        }

        public double Distance(XYZ point) => Project(point).DistanceTo(point);

        public override Curve CreateTransformed(Transform transform) =>
            _isBound
                ? CreateBound(transform.OfPoint(GetEndPoint(0)), transform.OfPoint(GetEndPoint(1)))
                : CreateUnbound(transform.OfPoint(_origin), transform.OfVector(_direction));
    }

    public class Transform
    {
        public Transform(Transform source)
        {
            Origin = source.Origin;
            BasisX = source.BasisX;
            BasisY = source.BasisY;
            BasisZ = source.BasisZ;
        }

        private Transform()
        {
        }

        public static Transform Identity => new Transform { Origin = XYZ.Zero, BasisX = XYZ.BasisX, BasisY = XYZ.BasisY, BasisZ = XYZ.BasisZ };

        public XYZ Origin { get; set; }
        public XYZ BasisX { get; set; }
        public XYZ BasisY { get; set; }
        public XYZ BasisZ { get; set; }

        public static Transform CreateTranslation(XYZ vector)
        {
            var transform = Identity;
            transform.Origin = vector;
            return transform;
        }

        public XYZ OfVector(XYZ vector) => BasisX * vector.X + BasisY * vector.Y + BasisZ * vector.Z;
        public XYZ OfPoint(XYZ point) => Origin + OfVector(point);

        /// <summary>The inverse of an orthonormal transform.</summary>
        public Transform Inverse
        {
            get
            {
                // Revit inverts any invertible transform, scaled or skewed ones too, but this one
                // transposes the basis, which matches only for orthonormal bases.
                var inverse = new Transform
                {
                    BasisX = new XYZ(BasisX.X, BasisY.X, BasisZ.X),
                    BasisY = new XYZ(BasisX.Y, BasisY.Y, BasisZ.Y),
                    BasisZ = new XYZ(BasisX.Z, BasisY.Z, BasisZ.Z),
                    Origin = XYZ.Zero,
                };
                inverse.Origin = inverse.OfVector(Origin).Negate();
                return inverse;
            }
        }
    }

    public class Plane : GeometryObject
    {
        private Plane(XYZ normal, XYZ origin, XYZ xVec, XYZ yVec)
        {
            Normal = normal;
            Origin = origin;
            XVec = xVec;
            YVec = yVec;
        }

        public XYZ Normal { get; }
        public XYZ Origin { get; }
        public XYZ XVec { get; }
        public XYZ YVec { get; }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
        {
            var n = normal.Normalize();
            var helper = Math.Abs(n.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX;
            var x = helper.CrossProduct(n).Normalize();
            return new Plane(n, origin, x, n.CrossProduct(x));
        }

        /// <summary>Signed distance of the point from the plane, along its normal.</summary>
        public double SignedDistanceTo(XYZ point) => (point - Origin).DotProduct(Normal);
    }
}
