using Autodesk.Revit.DB;

namespace ObvaRen.Geometry
{
    public static class VectorUtils
    {
        private const double Tolerance = 1e-9;

        /// <summary>
        /// True when both vectors point the same way or opposite ways; false when either is null.
        /// </summary>
        public static bool IsVectorsEqualAnySide(XYZ vector1, XYZ vector2)
        {
            if (vector1 == null || vector2 == null)
            {
                return false;
            }

            var direction1 = vector1.Normalize();
            var direction2 = vector2.Normalize();
            return direction1.IsAlmostEqualTo(direction2, Tolerance) || direction1.IsAlmostEqualTo(direction2.Negate(), Tolerance);
        }

        /// <summary>
        /// True when the vector's part along the side's normal is greater than the tolerance.
        /// </summary>
        public static bool IsVectorPointingToSide(this XYZ vector, XYZ sideNormal, double tolerance)
        {
            return vector.DotProduct(sideNormal) > tolerance;
        }
    }
}
