using System.Xml.Serialization;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// The family type of a connection member, as a configuration file keeps it.
    /// </summary>
    public class SerializedTypeByDepth
    {
        public SerializedTypeByDepth()
        {
        }

        /// <summary>
        /// The type of the old settings' studs; none when they had no type.
        /// </summary>
        public SerializedTypeByDepth(VerticalStudsFrameInfo oldSettings)
        {
            var type = oldSettings.StudFamilyType;
            if (type != null)
            {
                TypeId = type.Id;
                FamilyName = type.FamilyName;
                TypeName = type.TypeName;
            }
        }

        public int TypeId { get; set; } = -1;

        public string FamilyName { get; set; }

        public string TypeName { get; set; }

        /// <summary>
        /// Set when the last type check found no such type.
        /// </summary>
        [XmlIgnore]
        public bool IsMissing { get; set; }

        public CommonTypeInfoBase ToCommonTypeInfoBase()
        {
            return new CommonTypeInfoBase { Id = TypeId, FamilyName = FamilyName, TypeName = TypeName };
        }
    }
}
