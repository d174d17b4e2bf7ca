using System;

namespace ObvaRen.Utilities
{
    public static class DoubleExtensions
    {
        private const double Tolerance = 1e-9;

        public static bool IsZero(this double value)
        {
            return Math.Abs(value) < Tolerance;
        }

        /// <summary>
        /// The tangent of the angle in radians; zero where the tangent has no value (a right angle).
        /// </summary>
        public static double SafeTan(this double angle)
        {
            return Math.Abs(Math.Cos(angle)) < Tolerance ? 0 : Math.Tan(angle);
        }
    }
}
