/*
 * Pairs a Revit Part with a TwoBoundingPlanes value so both travel together as one object.
 */
using Autodesk.Revit.DB;
using ObvaRen.WorkshopDrawings.Model;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Parts.Split
{
    public class PartAndItsBounds
    {
        public Part Part { get; set; }
        public TwoBoundingPlanes Bounds { get; set; }

        /// <summary>
        /// Stores both arguments as given, with no null checks.
        /// </summary>
        public PartAndItsBounds(Part part, TwoBoundingPlanes bounds)
        {
            Part = part;
            Bounds = bounds;
        }
    }

}
