using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D.Frame.Layers;
using ObvaRen.Revit.FramingExtensions4D.NewFolder;

namespace Ac.Revit.Framing4D.UI.ViewModels.FrameHostTypes
{
    /// <summary>
    /// A wall, floor or roof type and the links of its layers: one entry of the link dialog's
    /// list. The links and AllowDecompose are stored; the type and its layers are read from the
    /// document.
    /// </summary>
    public class HostObjectAttrbutesAndLayerInfo
    {
        [XmlIgnore]
        public HostObjAttributes HostType { get; private set; }

        /// <summary>
        /// The type's name, as the list shows it.
        /// </summary>
        public string Name => HostType?.Name;

        [XmlIgnore]
        public FrameHostTypeInfo FrameHostTypeInfo { get; private set; }

        /// <summary>
        /// With smart walls: a wall of this type may be decomposed into a wall per linked layer.
        /// </summary>
        public bool AllowDecompose { get; set; }

        public List<HostObjectLayerConfigVM> LayerInfo { get; set; } = new List<HostObjectLayerConfigVM>();

        /// <summary>
        /// Takes the type: a row for each layer of its compound structure, exterior side first,
        /// with the link stored for the layer at that index.
        /// </summary>
        internal void SetHostType(HostObjAttributes hostType)
        {
            HostType = hostType;
            FrameHostTypeInfo = new FrameHostTypeInfo(hostType);
            var structure = hostType.GetCompoundStructure();
            var layers = structure?.GetLayers() ?? new List<CompoundStructureLayer>();
            LayerInfo = layers.Select((layer, i) =>
            {
                var row = LayerInfo.FirstOrDefault(l => l.Index == i) ?? new HostObjectLayerConfigVM { Index = i };
                row.Function = layer.Function;
                row.Material = new PersistableMaterial { Id = layer.MaterialId.IntegerValue, Name = hostType.Document.GetElement(layer.MaterialId)?.Name };
                row.ThickensApi = layer.Width;
                row.IsInCoreBoundary = i >= structure.GetFirstCoreLayerIndex() && i <= structure.GetLastCoreLayerIndex();
                row.IsExteriorFromCore = i < structure.GetFirstCoreLayerIndex();
                return row;
            }).ToList();
        }
    }
}
