using System;
using System.ComponentModel;
using System.Linq;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class EnumHellper
    {
        /// <summary>
        /// The value's text in the user's language, under the key "enum" + type name + value name
        /// (as "enumFrameLayerTypeSiding"); else its Description attribute, else its name.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            var name = value.ToString();
            var attribute = value.GetType().GetField(name)?.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
            return FramingLocalizationUtils.GetString("enum" + value.GetType().Name + name, attribute?.Description ?? name);
        }
    }
}
