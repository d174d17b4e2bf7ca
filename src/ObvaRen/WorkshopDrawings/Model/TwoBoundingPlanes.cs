using Autodesk.Revit.DB;

namespace ObvaRen.WorkshopDrawings.Model
{
    /// <summary>
    /// The two planes that bound an element on opposite sides.
    /// </summary>
    public class TwoBoundingPlanes
    {
        public Plane First { get; set; }

        public Plane Second { get; set; }
    }
}
