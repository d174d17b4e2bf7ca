using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop.VM
{
    /// <summary>
    /// An id with the name a combo box shows for it.
    /// </summary>
    public class ElementIdAndName
    {
        public ElementIdAndName(ElementId id, string name)
        {
            Id = id;
            Name = name;
        }

        public ElementId Id { get; }

        public string Name { get; }
    }
}
