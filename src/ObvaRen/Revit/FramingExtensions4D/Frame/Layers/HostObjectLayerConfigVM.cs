using System.Xml.Serialization;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D.NewFolder;

namespace ObvaRen.Revit.FramingExtensions4D.Frame.Layers
{
    /// <summary>
    /// One layer of a host type, exterior side first, and what it is linked to: its frame part
    /// and its framing and sheathing configurations. Only the link is stored; the rest is read
    /// from the type's layers.
    /// </summary>
    public class HostObjectLayerConfigVM
    {
        /// <summary>
        /// True while the host-type layer link dialog is shown.
        /// </summary>
        public static bool LinkFrameHostFormIsActive { get; set; }

        /// <summary>
        /// The layer's index in the type's compound structure.
        /// </summary>
        public int Index { get; set; }

        [XmlIgnore]
        public MaterialFunctionAssignment Function { get; set; }

        [XmlIgnore]
        public PersistableMaterial Material { get; set; }

        /// <summary>
        /// The layer's thickness, in the API's units (feet).
        /// </summary>
        [XmlIgnore]
        public double ThickensApi { get; set; }

        [XmlIgnore]
        public bool IsInCoreBoundary { get; set; }

        /// <summary>
        /// The layer lies outside the core, on the exterior side.
        /// </summary>
        [XmlIgnore]
        public bool IsExteriorFromCore { get; set; }

        /// <summary>
        /// The layer is framed (with smart walls: a wall is made for it).
        /// </summary>
        public bool CreateWall { get; set; }

        public FrameLayerType FramingLayerType { get; set; }

        /// <summary>
        /// The framing configuration (with smart walls: the wall type) the layer is linked to;
        /// "-1" or empty when none.
        /// </summary>
        public string ConfigurationGUID { get; set; }

        public string ConfigurationName { get; set; }

        public string SheathingConfigurationGUID { get; set; }

        public string SheathingConfigurationName { get; set; }
    }
}
