using System.Collections.Generic;
using System.Linq;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ObvaRen.Revit.FramingExtensions4D.Frame.Layers;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public static class ConfigurationTypeToFrameLayerTypeMapper
    {
        /// <summary>
        /// The layer type each kind of framing configuration frames.
        /// </summary>
        private static readonly Dictionary<ConfigurationType, FrameLayerType> LayerTypes = new Dictionary<ConfigurationType, FrameLayerType>
        {
            { ConfigurationType.Wood, FrameLayerType.FrameSurface },
            { ConfigurationType.WoodLog, FrameLayerType.FrameSurface },
            { ConfigurationType.Siding, FrameLayerType.Siding },
            { ConfigurationType.VerticalSiding, FrameLayerType.Siding },
            { ConfigurationType.Batting, FrameLayerType.Batten },
        };

        /// <summary>
        /// A new list of the configurations that fit a layer of that type, and the None entries.
        /// </summary>
        public static List<FrameConfigurationBase> GetAllowed(List<FrameConfigurationBase> allConfigurations, FrameLayerType layerType)
        {
            return allConfigurations.Where(c => c.Ct == ConfigurationType.None || (LayerTypes.TryGetValue(c.Ct, out var type) && type == layerType)).ToList();
        }
    }
}
