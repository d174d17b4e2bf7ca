/*
 * Adjusts a stud line after it has been pushed sideways, so that its ends still meet sloped top or
 * bottom profile segments. ReCalculate changes the length at each end by the push distance times
 * the tangent of the host slope. It skips an end when no segment joins there, when the host slope
 * is zero, or when the frame says that end already rotates by slope.
 */
using ObvaRen.Geometry;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses;
using Autodesk.Revit.DB;
using ObvaRen.Utilities;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Profile;


namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Studs
{
    public class RotateBySlopeAndPushToSideReCalculator
    {
        /// <summary>
        /// Gives access to the frame, its slope data and the host face normal that ReCalculate
        /// reads.
        /// </summary>
        private readonly WallFramingManager _frameManager;

        public RotateBySlopeAndPushToSideReCalculator(WallFramingManager frameManager)
        {
            _frameManager = frameManager;
        }

        public Line ReCalculate(Line line, XYZ yTranslation, ProfileSegment joinsToTopSegment, ProfileSegment joinsToBottomSegment)
        {
            try
            {
                // A zero-length translation leaves the line as it was.
                if (!yTranslation.IsZeroLength())
                {
                    bool isWallBelowHasSameFrameSlopeToThisWall = _frameManager.Frame.IsBottomRotateBySlope(joinsToBottomSegment);
                    bool isWallTopHasSameFrameSlopeToThisWall = _frameManager.Frame.IsTopRotateBySlope(joinsToTopSegment);

                    if (!isWallBelowHasSameFrameSlopeToThisWall && joinsToBottomSegment != null && !_frameManager.Frame.CommonWallFrameInfo.FrameHostSlope.IsZero())
                    {
                        bool isTranslationVectorPointingToSide = yTranslation.IsVectorPointingToSide(_frameManager.FrameHost.Fv.Normal, 0d);
                        // For example, a push of length 0.5 with a slope tangent of 0.2 gives an
                        // adjustment of 0.1.
                        double lengthItShouldBeRotated = yTranslation.GetLength() * _frameManager.Frame.CommonWallFrameInfo.FrameHostSlope.SafeTan();

                        // For the bottom end, a push toward the normal's side passes the negative
                        // amount as the first LengthenLine argument.
                        if (isTranslationVectorPointingToSide)
                        {
                            line = line.LengthenLine(-lengthItShouldBeRotated, 0);
                        }
                        else
                        {
                            line = line.LengthenLine(lengthItShouldBeRotated, 0);
                        }
                    }

                    if (!isWallTopHasSameFrameSlopeToThisWall && joinsToTopSegment != null && !_frameManager.Frame.CommonWallFrameInfo.FrameHostSlope.IsZero())
                    {
                        bool isTranslationVectorPointingToSide = yTranslation.IsVectorPointingToSide(_frameManager.FrameHost.Fv.Normal, 0d);
                        double lengthItShouldBeRotated = yTranslation.GetLength() * _frameManager.Frame.CommonWallFrameInfo.FrameHostSlope.SafeTan();

                        // The top end uses the opposite sign rule from the bottom end.
                        if (!isTranslationVectorPointingToSide)
                        {
                            line = line.LengthenLine(0, -lengthItShouldBeRotated);
                        }
                        else
                        {
                            line = line.LengthenLine(0, lengthItShouldBeRotated);
                        }
                    }
                }
                return line;
            }
            catch
            {
                // Any exception returns the line with whatever adjustments were already made.
                return line;
            }
        }
    }
}
