namespace ObvaRen.Revit.FramingExtensions4D
{
    /// <summary>
    /// The user's global options, read fresh by every task.
    /// </summary>
    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// A panel left over between two free ends may stay as one centre panel.
        /// </summary>
        public static bool ALLOW_CENTER_FOR_FREE_BOTH;

        /// <summary>
        /// A left-over panel may be wider than the stud spacing.
        /// </summary>
        public static bool ALLOW_DGLR_BIGGER_THEN_STUD_SPACING;

        /// <summary>
        /// Shows every branch and tab of the configuration trees, whatever the host.
        /// </summary>
        public static bool OPEN_ALL_TREE;

        /// <summary>
        /// Frame members take the material of the layer they frame.
        /// </summary>
        public static bool CopyMaterialFromLayerToElements;

        /// <summary>
        /// The framing types found in the document; null until they are first searched.
        /// </summary>
        public static Classes.Cache.GlobalCache.BeamsCache GlobalBeamsCache;

        /// <summary>
        /// The layer types switched off: no layer-type list offers them.
        /// </summary>
        public static System.Collections.Generic.List<Frame.Layers.FrameLayerType> DISABLED_LAYER_TYPES = new System.Collections.Generic.List<Frame.Layers.FrameLayerType>();

        public static System.Collections.Generic.List<Frame.Layers.FrameLayerType> GetDisabledLayerTypes()
        {
            return DISABLED_LAYER_TYPES;
        }
    }
}
