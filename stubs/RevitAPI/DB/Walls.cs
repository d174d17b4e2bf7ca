// Stand-in for the Revit API (Autodesk.Revit.DB.Wall, Opening, CompoundStructureLayer):
// a CAD host, not rebuilt. A wall runs along its location line; its height is the parameter
// WALL_USER_HEIGHT_PARAM.
namespace Autodesk.Revit.DB
{
    public class Wall : HostObject
    {
        public Wall(Document document) : base(document) { }

        /// <summary>The wall's exterior normal.</summary>
        public XYZ Orientation
        {
            get => GetState<XYZ>("Orientation");
            set => SetState("Orientation", value);
        }

        public WallType WallType => Document.GetElement(GetTypeId()) as WallType;
    }

    /// <summary>An opening cut in a host (not a window or door family).</summary>
    public class Opening : Element
    {
        public Opening(Document document) : base(document) { }

        public Element Host
        {
            get => Document.GetElement(GetState<ElementId>("Host") ?? ElementId.InvalidElementId);
            set => SetState("Host", value?.Id);
        }
    }

    public class CompoundStructureLayer
    {
        public ElementId MaterialId { get; set; } = ElementId.InvalidElementId;

        public double Width { get; set; }

        public MaterialFunctionAssignment Function { get; set; }
    }
}
