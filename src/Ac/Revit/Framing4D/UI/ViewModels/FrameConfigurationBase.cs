using Autodesk.Revit.DB.Structure;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    /// <summary>
    /// A framing or sheathing configuration as the layer lists offer it. The list shows
    /// DisplayName; a layer keeps the configuration by Name and GUID.
    /// </summary>
    public class FrameConfigurationBase
    {
        /// <param name="version">Given as 1 by the placeholders of the lists; the entry does not keep it.</param>
        public FrameConfigurationBase(string name, string guid, ConfigurationType ct, int version, string displayName)
        {
            Name = name;
            GUID = guid;
            Ct = ct;
            DisplayName = displayName;
        }

        public string Name { get; }

        public string GUID { get; }

        public ConfigurationType Ct { get; }

        public string DisplayName { get; }

        /// <summary>
        /// The material of the members the configuration makes.
        /// </summary>
        public StructuralMaterialType StrMaterialType { get; set; }

        /// <summary>
        /// The entry for "no configuration": GUID "-1", named as ConfigurationType.None is shown.
        /// </summary>
        public static FrameConfigurationBase GetNone()
        {
            var name = EnumHellper.GetDescription(ConfigurationType.None);
            return new FrameConfigurationBase(name, "-1", ConfigurationType.None, 1, name);
        }
    }
}
