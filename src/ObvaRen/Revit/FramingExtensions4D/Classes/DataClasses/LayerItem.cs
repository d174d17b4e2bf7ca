using System.Xml.Serialization;
using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// A layer of the host type's compound structure.
    /// </summary>
    public class LayerItem
    {
        /// <summary>
        /// The layer's index in the compound structure; the frame is stored on the host under it.
        /// </summary>
        public int Index { get; set; }

        [XmlIgnore]
        public CompoundStructureLayer Layer { get; set; }

        /// <summary>
        /// The layer's material id, as the stored frame keeps the layer.
        /// </summary>
        public int LayerMaterialId
        {
            get => Layer?.MaterialId.IntegerValue ?? ElementId.InvalidElementId.IntegerValue;
            set => Layer = new CompoundStructureLayer { MaterialId = new ElementId(value) };
        }
    }
}
