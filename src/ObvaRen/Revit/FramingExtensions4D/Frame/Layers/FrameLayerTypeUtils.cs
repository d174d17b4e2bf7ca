namespace ObvaRen.Revit.FramingExtensions4D.Frame.Layers
{
    public static class FrameLayerTypeUtils
    {
        /// <summary>
        /// The layer is made into sheathing or paneling, split by a sheathing configuration.
        /// </summary>
        public static bool IsSheathing(this FrameLayerType layerType)
        {
            return layerType == FrameLayerType.Sheathing;
        }

        /// <summary>
        /// The layer is a secondary frame, laid on the main frame.
        /// </summary>
        public static bool IsSecomdaryFrame(FrameLayerType layerType)
        {
            return layerType == FrameLayerType.Batten;
        }
    }
}
