using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocationUtils
    {
        /// <summary>
        /// The element's location curve; null for an element placed by a point.
        /// </summary>
        public static Curve GetLocationCurveCurve(Element element)
        {
            return (element.Location as LocationCurve)?.Curve;
        }

        /// <summary>
        /// The unit direction from the start to the end of the element's location curve.
        /// </summary>
        public static XYZ GetVectorOfElementLocationLine(Element element)
        {
            var curve = GetLocationCurveCurve(element);
            return (curve.GetEndPoint(1) - curve.GetEndPoint(0)).Normalize();
        }
    }
}
