// Stand-in for the Revit API (Autodesk.Revit.DB.Architecture): a CAD host, not rebuilt.
// LinkHostObjectLayers imports the namespace and calls none of its types; a namespace exists in
// an assembly only through a type, so it holds the room, with none of its members.
namespace Autodesk.Revit.DB.Architecture
{
    public class Room : SpatialElement
    {
        public Room(Document document) : base(document) { }
    }
}
