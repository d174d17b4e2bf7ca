using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class BeamOpenClosedFaceUtils
    {
        /// <summary>
        /// The distances from the member's location line to its side faces, along and against its
        /// facing: half the width "b" of its family type each, as the line runs through the middle.
        /// </summary>
        public static void GetFaseSideOffset(FamilyInstance beam, out double offsetLeft, out double offsetRight)
        {
            offsetLeft = offsetRight = beam.Symbol.LookupParameter("b").AsDouble() / 2;
        }
    }
}
