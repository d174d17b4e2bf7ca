// Stand-in for the Revit API (Autodesk.Revit.DB.CeilingAndFloor, Floor): a CAD host, not rebuilt.
namespace Autodesk.Revit.DB
{
    public class CeilingAndFloor : HostObject
    {
        public CeilingAndFloor(Document document) : base(document) { }
    }

    public class Floor : CeilingAndFloor
    {
        public Floor(Document document) : base(document) { }
    }
}
