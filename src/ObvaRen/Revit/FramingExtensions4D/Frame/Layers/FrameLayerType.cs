using System.ComponentModel;

namespace ObvaRen.Revit.FramingExtensions4D.Frame.Layers
{
    /// <summary>
    /// What a layer of a host type is made into.
    /// </summary>
    public enum FrameLayerType
    {
        None,

        /// <summary>
        /// The main frame (studs, joists or rafters), in the core.
        /// </summary>
        [Description("Frame")]
        FrameSurface,

        Membrane,

        Boundary,

        Sheathing,

        /// <summary>
        /// Battens: a secondary frame on the main one.
        /// </summary>
        Batten,

        [Description("Horizontal Siding")]
        Siding,
    }
}
