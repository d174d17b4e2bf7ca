/*
 * Groups the five rebar option sets, each created when this object is built, so a caller can read
 * nested flags without a null check unless a setter assigns null.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// The rebar dimensioning options of the assembly views.
    /// </summary>
    public class RebarDimensioningSettings
    {
        public RebarViewPlaneSettings ParallelToViewPlane { get; set; } = new RebarViewPlaneSettings();

        public RebarViewPlaneSettings PerpendicularToViewPlane { get; set; } = new RebarViewPlaneSettings();

        public RebarViewPlaneSettings ParallelBarSetsInView { get; set; } = new RebarViewPlaneSettings();

        /// <summary>
        /// The single-bar set derives from the view-plane settings and adds the outside-host-faces
        /// flag.
        /// </summary>
        public RebarSingleBarSettings SingleBarInView { get; set; } = new RebarSingleBarSettings();

        public RebarCommonDimensioningSettings CommonDimensioningInView { get; set; } = new RebarCommonDimensioningSettings();
    }
}
