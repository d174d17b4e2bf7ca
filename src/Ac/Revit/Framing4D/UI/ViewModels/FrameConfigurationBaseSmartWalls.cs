using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    /// <summary>
    /// A wall type a layer can be linked to when smart walls are on; it fits layers of its
    /// thickness.
    /// </summary>
    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {
        public FrameConfigurationBaseSmartWalls(string name, string guid, ConfigurationType ct, int version, string displayName, double thicknessApi)
            : base(name, guid, ct, version, displayName)
        {
            ThicknessApi = thicknessApi;
        }

        /// <summary>
        /// The wall type's thickness, in the API's units (feet).
        /// </summary>
        public double ThicknessApi { get; }
    }
}
