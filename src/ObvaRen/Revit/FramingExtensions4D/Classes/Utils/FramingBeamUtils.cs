using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingBeamUtils
    {
        /// <summary>
        /// The height "h" of the member's section, from its family type.
        /// </summary>
        public static double GetH(FamilyInstance beam)
        {
            return beam.Symbol.LookupParameter("h").AsDouble();
        }
    }
}
