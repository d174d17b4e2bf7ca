/*
 * Hides chosen layer types from the configuration lists; a layer type is offered unless it is
 * listed.
 */
using System.Collections.Generic;
using ObvaRen.Revit.FramingExtensions4D.Frame.Layers;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Configuration.ConfigurationFilters
{
    /// <summary>
    /// Which layer types the configuration lists offer.
    /// </summary>
    public class FrameConfigurationsFilter
    {
        public List<FrameLayerType> HiddenLayerTypes { get; set; } = new List<FrameLayerType>();

        /// <summary>
        /// True unless the type is in HiddenLayerTypes, so an empty list shows every type.
        /// </summary>
        public bool IsVisible(FrameLayerType layerType)
        {
            return !HiddenLayerTypes.Contains(layerType);
        }
    }
}
