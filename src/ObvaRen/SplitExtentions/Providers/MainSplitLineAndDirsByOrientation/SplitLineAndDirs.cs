/*
 * Pairs a split curve with a PositionVectors set built from three input directions: each input
 * fills one side, and its negation fills the opposite side.
 */
using Autodesk.Revit.DB;
using ObvaRen.GeometryAnalyzer.ValueObjects;

namespace ObvaRen.SplitExtentions.Providers.MainSplitLineAndDirsByOrientation
{
    public class SplitLineAndDirs
    {
        public Curve SplitCurve { get; private set; }
        public PositionVectors PV { get; private set; }

        public SplitLineAndDirs(Curve splitCurve, XYZ bottomToTop, XYZ leftToRight, XYZ normal)
        {
            SplitCurve = splitCurve;
            // A null input leaves both sides of its pair null instead of throwing.
            PV = new PositionVectors
            {
                Left = leftToRight?.Negate(),
                Right = leftToRight,
                Bottom = bottomToTop?.Negate(),
                Top = bottomToTop,
                Back = normal?.Negate(),
                Front = normal
            };
        }
    }
}
