namespace ObvaRen.Utilities
{
    /// <summary>
    /// Comparisons of lengths that treat values closer than Tolerance as equal.
    /// </summary>
    public static class DoubleUtilities
    {
        public const double Tolerance = 1e-9;

        /// <summary>
        /// a is greater than b by more than the tolerance.
        /// </summary>
        public static bool IsMoreAndNotEqual(double a, double b)
        {
            return a > b + Tolerance;
        }

        /// <summary>
        /// a is less than b, or equal within the tolerance.
        /// </summary>
        public static bool IsLessOrEqual(double a, double b)
        {
            return a <= b + Tolerance;
        }
    }
}
